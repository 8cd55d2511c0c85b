/*
 * Builds the text of a character status screen for the character whose ID is sPcID and writes each
 * piece into a named GUIText object in the scene. It reads per-character arrays in CDB.CDB01PC,
 * race and class tables in UDB, and comma-separated bonus strings returned by CKansu, then formats
 * them into fixed-width lines. optSW decides how far the method runs: values 31 and 32 stop after
 * the race/class line, 21 and 22 stop after the two-line summary, and the remaining values go on
 * through combat values, spell counts, ability scores and resistances. Sections depend on their
 * order, because ItemHosei entries are overwritten part way through and later sections read the
 * changed values. Besides the GUI text, it updates the class fields BtmClM1, wkPowSv, wkPowIS,
 * wkDexSv and wkDexIS, and the Sb arrays at index optSW - 1.
 */
using UnityEngine;
using System;

public partial class CStatus : MonoBehaviour {

	//ステータス表示
	private void StatusSet(short optSW, short sPcID) {
	    // PcCT, SzkCT and ClsCT are row indexes into the character, race and class arrays. sv1 to
	    // sv6 are reused scratch values whose meaning changes from section to section. sLine
	    // always holds the line being built for the next GUIText.
	    short PcCT;
	    short SzkCT;
	    short ClsCT;
	    short SexCT;
	    short i;
	    short j;
	    short k;
	    short ii;
	    short jj;
	    short kk;
	    short sv1;
	    short sv2;
	    short sv3;
	    short sv4;
	    short sv5;
	    short sv6;
	    short Cmb1;
	    short Cmb2;
	    short Dmg1;
	    short Dmg2;
	    string sLine;
	    // gLine is given a start value because the age branches below assign it only for ages of
	    // one to four digits, and it must still be defined when it is read after them.
	    string gLine = "";
	    string hLine;
	    string kLine;
	    string tLine = "";

	    // Every later CDB01PC access uses this row index. If sPcID is not in the ID array, IndexOf
	    // returns -1 and the first array read with it throws IndexOutOfRangeException.
	    PcCT = (short)Array.IndexOf(CDB.CDB01PC.ID, sPcID);
	    SzkCT = (short)Array.IndexOf(UDB.UDB01Szk.ID , CDB.CDB01PC.SzkCD[PcCT]);
	    ClsCT = (short)Array.IndexOf(UDB.UDB02Class.ID , CDB.CDB01PC.ClsCD[PcCT]);
	    // The parity of the race code picks the sex shown on the race line: 1 (odd) gives the (男)
	    // suffix and 0 (even) gives (女).
	    SexCT = (short)(CDB.CDB01PC.SzkCD[PcCT] % 2);

	    // ItemHosei is indexed directly from 0 up to 52 below, so the returned string needs at
	    // least 53 comma-separated fields. Each field that passes through Int16.Parse must be an
	    // integer, or FormatException is thrown.
	    string[] ItemHosei = CKansu.ItemHosei(sPcID).Split(',');
	    // SzkClsHosei fields 0 to 11 are used only as integer divisors below. Each must parse to a
	    // non-zero value, or the division throws DivideByZeroException.
	    string[] SzkClsHosei = CKansu.SzkClsHosei(sPcID).Split(',');
	    // Mei, Nan, Kyo and Mon are the lists returned for the four magic groups 2 to 5, and Skl
	    // is the skill list. Below, only their non-empty entries are counted, to get the number
	    // learned in each group.
	    string[] Mei = CKansu.UseMagicStr(sPcID,2,0).Split(',');
	    string[] Nan = CKansu.UseMagicStr(sPcID,3,0).Split(',');
	    string[] Kyo = CKansu.UseMagicStr(sPcID,4,0).Split(',');
	    string[] Mon = CKansu.UseMagicStr(sPcID,5,0).Split(',');
	    string[] Skl = CKansu.UseSkillStr(sPcID).Split(',');
	    // Yomihari holds the two lines of the compact summary, which is joined with a newline and
	    // written to a single GUIText.
	    string[] Yomihari = new string[2];

// -名前-
	    sLine = "　名前：" + CDB.CDB01PC.Name[PcCT] + "　　　　　　　　　　";
	    // The name is padded with full-width spaces and cut to 15 characters, so the level always
	    // starts in the same column. The 4-character label leaves room for 11 name characters. An
	    // empty name gives only 14 characters, and Substring then throws.
	    sLine = sLine.Substring(0, 15);
	    sLine = sLine + "Ｌｖ：";
	    sLine = sLine + CMoji.HenMoji("" + CDB.CDB01PC.Lv[PcCT]);
	    // Each of the two TBTSW flags that is 1 or more adds one star after the level.
	    if (CDB.CDB01PC.TBTSW1[PcCT] >= 1) {
	        sLine = sLine + "☆";
	    }
	    if (CDB.CDB01PC.TBTSW2[PcCT] >= 1) {
	        sLine = sLine + "☆";
	    }
	    sLine = sLine + "　　　　　　　　　";
	    // The line is padded and cut again so that the age label starts at character 26, whatever
	    // the width of the level and the stars.
	    sLine = sLine.Substring(0, 26);
	    sLine = sLine + "年齢：";
	    sLine = sLine + CDB.CDB01PC.Age[PcCT] + "歳";
	    // j is the number of characters in the age. The ASCII padding makes the age field 4
	    // characters wide. For example, age 25 gives j = 2 and two spaces after "25歳".
	    j = (short)("" + CDB.CDB01PC.Age[PcCT]).Length;
	    if (j == 1) {
	        gLine = "   ";
	    }
	    if (j == 2) {
	        gLine = "  ";
	    }
	    if (j == 3) {
	        gLine = " ";
	    }
	    if (j == 4) {
	        gLine = "";
	    }
	    sLine = sLine + gLine + "　　　";
	    // optSW chooses the target object: 30 or less writes Gui01Name, and 31 and 32 write the B
	    // and N variants. Values above 32 write no name line, but execution continues.
	    if (optSW <= 30) {
	        GameObject.Find("Gui01Name").GetComponent<GUIText>().text = sLine;
	    }
	    if (optSW == 31) {
	        GameObject.Find("Gui01NameB").GetComponent<GUIText>().text = sLine;
	    }
	    if (optSW == 32) {
	        GameObject.Find("Gui01NameN").GetComponent<GUIText>().text = sLine;
	    }
	    // The summary starts with the name and a full-width space. The alignment letter and the
	    // race/class abbreviations are added further down.
	    Yomihari[0] = CDB.CDB01PC.Name[PcCT] + "　";

// -種族/性別/職業/性格-
	    sLine = "　種族：" + UDB.UDB01Szk.KName[SzkCT];
	    // A SexCT of anything other than 0 or 1 adds no suffix. The trailing spaces make the
	    // Substring(0, 16) below safe for a race name of any length.
	    if (SexCT == 1) {
	        sLine = sLine + "(男)　　　　　　　　　　　　　　";
	    }
	    if (SexCT == 0) {
	        sLine = sLine + "(女)　　　　　　　　　　　　　　";
	    }
	    // The race field is cut to 16 characters, so the class label starts in a fixed column. The
	    // class field is then padded and cut to 27.
	    sLine = sLine.Substring(0, 16);
	    sLine = sLine + "職業：" + UDB.UDB02Class.KName[ClsCT] + "　　　　　　　　　";
	    sLine = sLine.Substring(0, 27);
	    // An alignment of 1, 2 or 3 selects the label 善, 中立 or 悪 and also appends G-, N- or E- to
	    // the summary. Any other value adds to neither.
	    if (CDB.CDB01PC.Seikak[PcCT] == 1) {
	        sLine = sLine + "性格：善　　";
	        Yomihari[0] = Yomihari[0] + "G-";
	    }
	    if (CDB.CDB01PC.Seikak[PcCT] == 2) {
	        sLine = sLine + "性格：中立　";
	        Yomihari[0] = Yomihari[0] + "N-";
	    }
	    if (CDB.CDB01PC.Seikak[PcCT] == 3) {
	        sLine = sLine + "性格：悪　　";
	        Yomihari[0] = Yomihari[0] + "E-";
	    }
	    // For optSW 31 and 32 the method returns right after this line. Those calls update only
	    // the name and class lines, and store nothing in the Sb arrays.
	    if (optSW <= 30) {
	        GameObject.Find("Gui02Class").GetComponent<GUIText>().text = sLine;
	    }
	    if (optSW == 31) {
	        GameObject.Find("Gui02ClassB").GetComponent<GUIText>().text = sLine;
	        return;
	    }
	    if (optSW == 32) {
	        GameObject.Find("Gui02ClassN").GetComponent<GUIText>().text = sLine;
	        return;
	    }

	    Yomihari[0] = Yomihari[0] + UDB.UDB01Szk.Ryaku[SzkCT] + "-" + UDB.UDB02Class.Ryaku[ClsCT] + "　 ";
	    Yomihari[0] = Yomihari[0] + "HP:" + CDB.CDB01PC.NowHP[PcCT] + "／" + CDB.CDB01PC.MaxHP[PcCT] + "　";
	    Yomihari[0] = Yomihari[0] + "MP:" + CDB.CDB01PC.NowMP[PcCT] + "／" + CDB.CDB01PC.MaxMP[PcCT];
	    Yomihari[1] = "　";
	    // The second summary row lists the five raw magic-related stats, with no item bonuses
	    // included.
	    Yomihari[1] = Yomihari[1] + "知力:" + CDB.CDB01PC.Int[PcCT] + "　 ";
	    Yomihari[1] = Yomihari[1] + "魔力:" + CDB.CDB01PC.Map[PcCT] + "　 ";
	    Yomihari[1] = Yomihari[1] + "信仰:" + CDB.CDB01PC.Fai[PcCT] + "　 ";
	    Yomihari[1] = Yomihari[1] + "精霊:" + CDB.CDB01PC.Spp[PcCT] + "　 ";
	    Yomihari[1] = Yomihari[1] + "精神:" + CDB.CDB01PC.Men[PcCT];
	    // optSW 20 or less writes the summary to I000b and continues. 21 and 22 write their own
	    // object and return. Values from 23 to 30 write no summary but still run all the sections
	    // below.
	    if (optSW <= 20) {
	        GameObject.Find("I000b").GetComponent<GUIText>().text = Yomihari[0] + '\n' + Yomihari[1];
	    }
	    if (optSW == 21) {
	        GameObject.Find("I0bBf").GetComponent<GUIText>().text = Yomihari[0] + '\n' + Yomihari[1];
	        return;
	    }
	    if (optSW == 22) {
	        GameObject.Find("I0bAt").GetComponent<GUIText>().text = Yomihari[0] + '\n' + Yomihari[1];
	        return;
	    }

// -所属-
        short sWk1SW = CDB.CDB01PC.SzkSW[PcCT];
	    // An affiliation ID of 0 or less shows as free. A positive ID is looked up in
	    // CDB05Syozoku.PTID, and an ID missing from that array gives -1 and an out-of-range
	    // access.
	    if (sWk1SW <= 0) {
	        sLine = "所属　：フリー";
	    }
	    if (sWk1SW >= 1) {
	        k = (short)Array.IndexOf(CDB.CDB05Syozoku.PTID , sWk1SW);
	        sLine = "所属　：" + CDB.CDB05Syozoku.PTName[k];
	    }
	    sLine = sLine + "　　　　　　　　　　　　　　";
	    // Padding and cutting fixes the affiliation field at 14 characters, so long party names
	    // are truncated.
	    sLine = sLine.Substring(0, 14);
	    GameObject.Find("Gui02SzkMei").GetComponent<GUIText>().text = sLine;
// -経験値-
	    sLine = "経験値：" + CDB.CDB01PC.EP[PcCT];
	    GameObject.Find("Gui03Exp").GetComponent<GUIText>().text = sLine;
// -所持金-
	    sLine = "所持金：" + CDB.CDB01PC.GP[PcCT] + "Ｇ";
	    GameObject.Find("Gui04Gold").GetComponent<GUIText>().text = sLine;
// -討伐数-
	    sLine = "討伐数：" + CDB.CDB01PC.Kill[PcCT] + "体";
	    GameObject.Find("Gui27Tobatu").GetComponent<GUIText>().text = sLine;

// -HP-
	    if (CDB.CDB01PC.MaxHP[PcCT] > CDB.CDB01PC.MaxMP[PcCT]) {
	        sLine = "" + CDB.CDB01PC.MaxHP[PcCT];
	    }
	    if (CDB.CDB01PC.MaxHP[PcCT] <= CDB.CDB01PC.MaxMP[PcCT]) {
	        sLine = "" + CDB.CDB01PC.MaxMP[PcCT];
	    }
	    j = (short)sLine.Length;
	    hLine = "" + CDB.CDB01PC.NowHP[PcCT];
	    k = (short)hLine.Length;
	    // Only gaps of 0 to 3 characters are padded, and a larger gap leaves the value unpadded.
	    // Example: MaxHP 120 and MaxMP 45 give j = 3, so NowHP 8 becomes "  8" and the line reads
	    // "ＨＰ：  8／120".
	    if (j - k == 0) {
	        hLine = hLine;
	    }
	    if (j - k == 1) {
	        hLine = " " + hLine;
	    }
	    if (j - k == 2) {
	        hLine = "  " + hLine;
	    }
	    if (j - k == 3) {
	        hLine = "   " + hLine;
	    }
	    kLine = "" + CDB.CDB01PC.MaxHP[PcCT];
	    k = (short)kLine.Length;
	    if (j - k == 0) {
	        kLine = kLine;
	    }
	    if (j - k == 1) {
	        kLine = " " + kLine;
	    }
	    if (j - k == 2) {
	        kLine = "  " + kLine;
	    }
	    if (j - k == 3) {
	        kLine = "   " + kLine;
	    }

	    sLine = "ＨＰ：" + hLine + "／" + kLine;
	    GameObject.Find("Gui05HP").GetComponent<GUIText>().text = sLine;

// -MP-
	    hLine = "" + CDB.CDB01PC.NowMP[PcCT];
	    k = (short)hLine.Length;
	    if (j - k == 0) {
	        hLine = hLine;
	    }
	    if (j - k == 1) {
	        hLine = " " + hLine;
	    }
	    if (j - k == 2) {
	        hLine = "  " + hLine;
	    }
	    if (j - k == 3) {
	        hLine = "   " + hLine;
	    }
	    kLine = "" + CDB.CDB01PC.MaxMP[PcCT];
	    k = (short)kLine.Length;
	    if (j - k == 0) {
	        kLine = kLine;
	    }
	    if (j - k == 1) {
	        kLine = " " + kLine;
	    }
	    if (j - k == 2) {
	        kLine = "  " + kLine;
	    }
	    if (j - k == 3) {
	        kLine = "   " + kLine;
	    }

	    sLine = "ＭＰ：" + hLine + "／" + kLine;
	    GameObject.Find("Gui06MP").GetComponent<GUIText>().text = sLine;

// -状態-
	    sLine = "正常";
	    // Each flag is tested in turn, so the last non-zero flag in order 01 to 09 decides the
	    // label. For example, a character with both Jty01 and Jty07 set shows 死亡.
	    if (CDB.CDB01PC.Jty01[PcCT] > 0) {
	        sLine = "昏睡";
	    }
	    if (CDB.CDB01PC.Jty02[PcCT] > 0) {
	        sLine = "呪封";
	    }
	    if (CDB.CDB01PC.Jty03[PcCT] > 0) {
	        sLine = "恐怖";
	    }
	    if (CDB.CDB01PC.Jty04[PcCT] > 0) {
	        sLine = "猛毒";
	    }
	    if (CDB.CDB01PC.Jty05[PcCT] > 0) {
	        sLine = "麻痺";
	    }
	    if (CDB.CDB01PC.Jty06[PcCT] > 0) {
	        sLine = "石化";
	    }
	    if (CDB.CDB01PC.Jty07[PcCT] > 0) {
	        sLine = "死亡";
	    }
	    if (CDB.CDB01PC.Jty08[PcCT] > 0) {
	        sLine = "灰化";
	    }
	    if (CDB.CDB01PC.Jty09[PcCT] > 0) {
	        sLine = "消失";
	    }
	    // Padding and cutting to 12 characters keeps the status field a fixed width. The label and
	    // the status name always fit, because every name is 2 characters long.
	    sLine = "状態：" + sLine + "　　　　　　　　　　";
	    sLine = sLine.Substring(0, 12);
	    GameObject.Find("Gui07Status").GetComponent<GUIText>().text = sLine;

// -攻撃回数-
	    sv1 = CKansu.ItemCombo(sPcID);
	    sv2 = (short)(Int16.Parse(ItemHosei[1]) - Int16.Parse(ItemHosei[51]));
	    sv3 = (short)(Int16.Parse(ItemHosei[2]) - Int16.Parse(ItemHosei[52]));
	    // sv4 and sv5 are computed before the -99 clamp below, so SudeCombo receives the unclamped
	    // stat plus bonus. Example: Dex 12 with fields "5" and "2" gives sv2 = 3 and sv4 = 15.
	    sv4 = (short)(CDB.CDB01PC.Dex[PcCT] + sv2);
	    sv5 = (short)(CDB.CDB01PC.Qui[PcCT] + sv3);
	    // The clamp at -99 affects only the values written back into ItemHosei, which feed the
	    // hit, avoid and ability-score sections below.
	    if (sv2 < -99) {
	        sv2 = -99;
	    }
	    if (sv3 < -99) {
	        sv3 = -99;
	    }
	    // Writing the net values back means every later read of ItemHosei[1] and ItemHosei[2] sees
	    // the bonus minus the field 51/52 penalty, not the raw item bonus.
	    ItemHosei[1] = "" + sv2;
	    ItemHosei[2] = "" + sv3;
	    // SudeCombo is called with modes 1 and 2 to get the two ends of the attack-count range.
	    // Each end is then capped by the ItemCombo value.
	    sv2 = CKansu.SudeCombo(sPcID, 1, sv4, sv5);
	    sv3 = CKansu.SudeCombo(sPcID, 2, sv4, sv5);
	    if (sv2 > sv1) {
	        sv2 = sv1;
	    }
	    if (sv3 > sv1) {
	        sv3 = sv1;
	    }
	    Cmb1 = sv2;
	    Cmb2 = sv3;
	    sLine = "" + sv2;
	    // The line shows one number when both ends agree, and "a～b" when they differ, for example
	    // 「攻撃回数：2～3」. Cmb1 and Cmb2 keep the capped values for the Sb arrays.
	    if (sv2 == sv3) {
	        sLine = "攻撃回数：" + sLine;
	    }
	    if (sv2 != sv3) {
	        kLine = "" + sv3;
	    }
	    if (sv2 != sv3) {
	        sLine = "攻撃回数：" + sLine + "～" + kLine;
	    }
	    GameObject.Find("Gui08Combo").GetComponent<GUIText>().text = sLine;

// -命中-
	    sv1 = (short)(CDB.CDB01PC.Dex[PcCT] + Int16.Parse(ItemHosei[1]));
	    if (sv1 < 1) {
	        sv1 = 1;
	    }
	    // ii is the number of rows in the owned-item table, which the loop below scans.
	    ii = (short)(CDB.CDB02SyojiItem.ID.Length);
	    jj = 0;
	    // kk is a class-dependent share of the base: base/16 by default, and base/10, /8, /4 or /6
	    // for class codes 1, 5, 7 and 13. All of these are integer divisions.
	    kk = (short)(sv1 / 16);
	    if (CDB.CDB01PC.ClsCD[PcCT] == 1) {
	        kk = (short)(sv1 / 10);
	    }
	    if (CDB.CDB01PC.ClsCD[PcCT] == 5) {
	        kk = (short)(sv1 / 8);
	    }
	    if (CDB.CDB01PC.ClsCD[PcCT] == 7) {
	        kk = (short)(sv1 / 4);
	    }
	    if (CDB.CDB01PC.ClsCD[PcCT] == 13) {
	        kk = (short)(sv1 / 6);
	    }
	    // The loop looks for any item that belongs to this character, has Soubi equal to 1, and
	    // has an ItemID from 2000 to 2999. It stops at the first match.
	    for (i = 0; i < ii; i++) {
	        if (CDB.CDB02SyojiItem.ID[i] == sPcID && CDB.CDB02SyojiItem.Soubi[i] == 1 && CDB.CDB02SyojiItem.ItemID[i] >= 2000 && CDB.CDB02SyojiItem.ItemID[i] <= 2999) {
	            jj = 1;
	            break;
	        }
	    }
	    // With such an item, the item's hit bonus (field 41) is added to base / SzkClsHosei[2].
	    // Without one, kk is added instead. Example: base 24, class 7, divisor 3 and no match give
	    // 24/3 + 6 = 14.
	    if (jj == 1) {
	        sv1 = (short)(sv1 / Int16.Parse(SzkClsHosei[2]) + Int16.Parse(ItemHosei[41]));
	    }
	    if (jj == 0) {
	        sv1 = (short)(sv1 / Int16.Parse(SzkClsHosei[2]) + kk);
	    }
	    // sv6 keeps the hit value for the Sb arrays, because sv1 is reused by the next section.
	    sv6 = sv1;
	    sLine = "命中値　：" + sv1;
	    GameObject.Find("Gui09HitRate").GetComponent<GUIText>().text = sLine;

// -打撃力-
	    sv1 = (short)(CDB.CDB01PC.Pow[PcCT] + Int16.Parse(ItemHosei[0]));
	    sv1 = (short)(sv1 / Int16.Parse(SzkClsHosei[0]) + Int16.Parse(ItemHosei[45]));
	    Dmg1 = sv1;
	    sLine = "" + sv1;
	    sv1 = (short)(CDB.CDB01PC.Pow[PcCT] + Int16.Parse(ItemHosei[0]));
	    sv1 = (short)(sv1 / Int16.Parse(SzkClsHosei[0]) + Int16.Parse(ItemHosei[46]));
	    Dmg2 = sv1;
	    sLine = "打撃力　：" + sLine + "～" + sv1;
	    GameObject.Find("Gui10Damage").GetComponent<GUIText>().text = sLine;

// -回避-
	    sv1 = (short)(CDB.CDB01PC.Qui[PcCT] + Int16.Parse(ItemHosei[2]));
	    if (sv1 < 1) {
	        sv1 = 1;
	    }
	    // To the base divided by SzkClsHosei[3], the code adds item field 49 and the character's
	    // Jad14 value.
	    sv1 = (short)(sv1 / Int16.Parse(SzkClsHosei[3]) + Int16.Parse(ItemHosei[49]) + CDB.CDB01PC.Jad14[PcCT]);
	    // From here on sv4 holds the avoid value, replacing the stat it carried into SudeCombo. It
	    // is stored in SbAr at the end of the method.
	    sv4 = sv1;
	    sLine = "回避値　：" + sv1;
	    GameObject.Find("Gui11AvoidRate").GetComponent<GUIText>().text = sLine;

// -防護-
	    sv1 = (short)(CDB.CDB01PC.Dur[PcCT] + Int16.Parse(ItemHosei[3]));
	    sv1 = (short)(sv1 / Int16.Parse(SzkClsHosei[1]) + Int16.Parse(ItemHosei[50]) + CDB.CDB01PC.Jad15[PcCT]);
	    // sv5 now holds the armor value, which is stored in SbAv at the end of the method.
	    sv5 = sv1;
	    sLine = "防護値　：" + sv1;
	    GameObject.Find("Gui12ArmorValue").GetComponent<GUIText>().text = sLine;

// -習得数-
	    short[] Count = new short[13];
	    // Only non-empty entries are counted, so an empty list string, which Split turns into one
	    // empty entry, counts as 0.
	    kk = (short)Mei.Length;
	    for (i = 0; i < kk; i++) {
	        if (Mei[i] != string.Empty && Mei[i] != null) {
	            Count[0] = (short)(Count[0] + 1);
	        }
	    }
	    // Each magic group uses the same formula: intelligence plus field 5, added to three times
	    // the group's own stat plus its bonus field, with the sum divided by two different
	    // SzkClsHosei fields. This group uses Map and field 6.
	    sv1 = (short)(CDB.CDB01PC.Int[PcCT] + Int16.Parse(ItemHosei[5]));
	    sv2 = (short)(CDB.CDB01PC.Map[PcCT] + Int16.Parse(ItemHosei[6]));
	    sv2 = (short)(sv2 * 3);
	    // Example: Int 10 with bonus 0, and Map 12 with bonus 1, give 10 + 39 = 49. A divisor of 7
	    // then makes the activation value 7.
	    Count[1] = (short)((sv1 + sv2) / Int16.Parse(SzkClsHosei[4]));
	    Count[2] = (short)((sv1 + sv2) / Int16.Parse(SzkClsHosei[5]));

	    kk = (short)Nan.Length;
	    for (i = 0; i < kk; i++) {
	        if (Nan[i] != string.Empty && Nan[i] != null) {
	            Count[3] = (short)(Count[3] + 1);
	        }
	    }
	    // The second group uses the same formula with Fai, field 7, and SzkClsHosei fields 6 and
	    // 7.
	    sv1 = (short)(CDB.CDB01PC.Int[PcCT] + Int16.Parse(ItemHosei[5]));
	    sv2 = (short)(CDB.CDB01PC.Fai[PcCT] + Int16.Parse(ItemHosei[7]));
	    sv2 = (short)(sv2 * 3);
	    Count[4] = (short)((sv1 + sv2) / Int16.Parse(SzkClsHosei[6]));
	    Count[5] = (short)((sv1 + sv2) / Int16.Parse(SzkClsHosei[7]));

	    kk = (short)Kyo.Length;
	    for (i = 0; i < kk; i++) {
	        if (Kyo[i] != string.Empty && Kyo[i] != null) {
	            Count[6] = (short)(Count[6] + 1);
	        }
	    }
	    // The third group uses Spp, field 8, and SzkClsHosei fields 8 and 9.
	    sv1 = (short)(CDB.CDB01PC.Int[PcCT] + Int16.Parse(ItemHosei[5]));
	    sv2 = (short)(CDB.CDB01PC.Spp[PcCT] + Int16.Parse(ItemHosei[8]));
	    sv2 = (short)(sv2 * 3);
	    Count[7] = (short)((sv1 + sv2) / Int16.Parse(SzkClsHosei[8]));
	    Count[8] = (short)((sv1 + sv2) / Int16.Parse(SzkClsHosei[9]));

	    kk = (short)Mon.Length;
	    for (i = 0; i < kk; i++) {
	        if (Mon[i] != string.Empty && Mon[i] != null) {
	            Count[9] = (short)(Count[9] + 1);
	        }
	    }
	    // The fourth group uses Men, field 9, and SzkClsHosei fields 10 and 11.
	    sv1 = (short)(CDB.CDB01PC.Int[PcCT] + Int16.Parse(ItemHosei[5]));
	    sv2 = (short)(CDB.CDB01PC.Men[PcCT] + Int16.Parse(ItemHosei[9]));
	    sv2 = (short)(sv2 * 3);
	    Count[10] = (short)((sv1 + sv2) / Int16.Parse(SzkClsHosei[10]));
	    Count[11] = (short)((sv1 + sv2) / Int16.Parse(SzkClsHosei[11]));

	    // The skill count has no activation or resistance values.
	    kk = (short)Skl.Length;
	    for (i = 0; i < kk; i++) {
	        if (Skl[i] != string.Empty && Skl[i] != null) {
	            Count[12] = (short)(Count[12] + 1);
	        }
	    }
	    // sv1 becomes the digit width of the largest count: 1 if any count is at least 1, 2 if any
	    // is above 9, 3 if any is above 99. It stays 0 only when every count is 0 or less.
	    sv1 = 0;
	    for (i = 0; i < Count.Length; i++) {
	        if (Count[i] >= 1 && sv1 <= 0) {
	            sv1 = 1;
	        }
	        if (Count[i] > 9 && sv1 <= 1) {
	            sv1 = 2;
	        }
	        if (Count[i] > 99 && sv1 <= 2) {
	            sv1 = 3;
	        }
	    }

	    // The 4-character label makes a one-digit value length 5 and a two-digit value length 6.
	    // Spaces are inserted so numbers right-align to width sv1. Example: with sv1 = 2, the
	    // value 3 becomes "修得数： 3".
	    sLine = "修得数：" + Count[0];
	    if (sLine.Length == 5 && sv1 == 2) {
	        sLine = "修得数： " + Count[0];
	    }
	    if (sLine.Length == 5 && sv1 == 3) {
	        sLine = "修得数：  " + Count[0];
	    }
	    if (sLine.Length == 6 && sv1 == 3) {
	        sLine = "修得数： " + Count[0];
	    }
	    // Substring(0, 7) of a 7-character string keeps all of it, so seven full-width spaces are
	    // always appended.
	    sLine = sLine + "　　　　　　　".Substring(0, 7);
	    GameObject.Find("Gui13MapSyut").GetComponent<GUIText>().text = sLine;
	    // BtmClM1[0] is set to 1 when the first magic list has no learned entries, and to 0
	    // otherwise. Indexes 1 to 4 below do the same for the other three lists and the skills.
	    if (Count[0] != 0) {
	        BtmClM1[0] = 0;
	    }
	    if (Count[0] == 0) {
	        BtmClM1[0] = 1;
	    }
	    // The activation and resistance lines for each group use the same right-alignment scheme
	    // and the same width sv1.
	    sLine = "発動値：" + Count[1];
	    if (sLine.Length == 5 && sv1 == 2) {
	        sLine = "発動値： " + Count[1];
	    }
	    if (sLine.Length == 5 && sv1 == 3) {
	        sLine = "発動値：  " + Count[1];
	    }
	    if (sLine.Length == 6 && sv1 == 3) {
	        sLine = "発動値： " + Count[1];
	    }
	    sLine = sLine + "　　　　　　　".Substring(0, 7);
	    GameObject.Find("Gui14MapHatu").GetComponent<GUIText>().text = sLine;

	    sLine = "抵抗値：" + Count[2];
	    if (sLine.Length == 5 && sv1 == 2) {
	        sLine = "抵抗値： " + Count[2];
	    }
	    if (sLine.Length == 5 && sv1 == 3) {
	        sLine = "抵抗値：  " + Count[2];
	    }
	    if (sLine.Length == 6 && sv1 == 3) {
	        sLine = "抵抗値： " + Count[2];
	    }
	    sLine = sLine + "　　　　　　　".Substring(0, 7);
	    GameObject.Find("Gui15MapTeik").GetComponent<GUIText>().text = sLine;

	    sLine = "修得数：" + Count[3];
	    if (sLine.Length == 5 && sv1 == 2) {
	        sLine = "修得数： " + Count[3];
	    }
	    if (sLine.Length == 5 && sv1 == 3) {
	        sLine = "修得数：  " + Count[3];
	    }
	    if (sLine.Length == 6 && sv1 == 3) {
	        sLine = "修得数： " + Count[3];
	    }
	    sLine = sLine + "　　　　　　　".Substring(0, 7);
	    GameObject.Find("Gui16FaiSyut").GetComponent<GUIText>().text = sLine;
	    if (Count[3] != 0) {
	        BtmClM1[1] = 0;
	    }
	    if (Count[3] == 0) {
	        BtmClM1[1] = 1;
	    }

	    sLine = "発動値：" + Count[4];
	    if (sLine.Length == 5 && sv1 == 2) {
	        sLine = "発動値： " + Count[4];
	    }
	    if (sLine.Length == 5 && sv1 == 3) {
	        sLine = "発動値：  " + Count[4];
	    }
	    if (sLine.Length == 6 && sv1 == 3) {
	        sLine = "発動値： " + Count[4];
	    }
	    sLine = sLine + "　　　　　　　".Substring(0, 7);
	    GameObject.Find("Gui17FaiHatu").GetComponent<GUIText>().text = sLine;
	    sLine = "抵抗値：" + Count[5];
	    if (sLine.Length == 5 && sv1 == 2) {
	        sLine = "抵抗値： " + Count[5];
	    }
	    if (sLine.Length == 5 && sv1 == 3) {
	        sLine = "抵抗値：  " + Count[5];
	    }
	    if (sLine.Length == 6 && sv1 == 3) {
	        sLine = "抵抗値： " + Count[5];
	    }
	    sLine = sLine + "　　　　　　　".Substring(0, 7);
	    GameObject.Find("Gui18FaiTeik").GetComponent<GUIText>().text = sLine;

	    sLine = "修得数：" + Count[6];
	    if (sLine.Length == 5 && sv1 == 2) {
	        sLine = "修得数： " + Count[6];
	    }
	    if (sLine.Length == 5 && sv1 == 3) {
	        sLine = "修得数：  " + Count[6];
	    }
	    if (sLine.Length == 6 && sv1 == 3) {
	        sLine = "修得数： " + Count[6];
	    }
	    sLine = sLine + "　　　　　　　".Substring(0, 7);
	    GameObject.Find("Gui19SppSyut").GetComponent<GUIText>().text = sLine;
	    if (Count[6] != 0) {
	        BtmClM1[2] = 0;
	    }
	    if (Count[6] == 0) {
	        BtmClM1[2] = 1;
	    }

	    sLine = "発動値：" + Count[7];
	    if (sLine.Length == 5 && sv1 == 2) {
	        sLine = "発動値： " + Count[7];
	    }
	    if (sLine.Length == 5 && sv1 == 3) {
	        sLine = "発動値：  " + Count[7];
	    }
	    if (sLine.Length == 6 && sv1 == 3) {
	        sLine = "発動値： " + Count[7];
	    }
	    sLine = sLine + "　　　　　　　".Substring(0, 7);
	    GameObject.Find("Gui20SppHatu").GetComponent<GUIText>().text = sLine;
	    sLine = "抵抗値：" + Count[8];
	    if (sLine.Length == 5 && sv1 == 2) {
	        sLine = "抵抗値： " + Count[8];
	    }
	    if (sLine.Length == 5 && sv1 == 3) {
	        sLine = "抵抗値：  " + Count[8];
	    }
	    if (sLine.Length == 6 && sv1 == 3) {
	        sLine = "抵抗値： " + Count[8];
	    }
	    sLine = sLine + "　　　　　　　".Substring(0, 7);
	    GameObject.Find("Gui21SppTeik").GetComponent<GUIText>().text = sLine;

	    sLine = "修得数：" + Count[9];
	    if (sLine.Length == 5 && sv1 == 2) {
	        sLine = "修得数： " + Count[9];
	    }
	    if (sLine.Length == 5 && sv1 == 3) {
	        sLine = "修得数：  " + Count[9];
	    }
	    if (sLine.Length == 6 && sv1 == 3) {
	        sLine = "修得数： " + Count[9];
	    }
	    sLine = sLine + "　　　　　　　".Substring(0, 7);
	    GameObject.Find("Gui22MenSyut").GetComponent<GUIText>().text = sLine;
	    if (Count[9] != 0) {
	        BtmClM1[3] = 0;
	    }
	    if (Count[9] == 0) {
	        BtmClM1[3] = 1;
	    }

	    sLine = "発動値：" + Count[10];
	    if (sLine.Length == 5 && sv1 == 2) {
	        sLine = "発動値： " + Count[10];
	    }
	    if (sLine.Length == 5 && sv1 == 3) {
	        sLine = "発動値：  " + Count[10];
	    }
	    if (sLine.Length == 6 && sv1 == 3) {
	        sLine = "発動値： " + Count[10];
	    }
	    sLine = sLine + "　　　　　　　".Substring(0, 7);
	    GameObject.Find("Gui23MenHatu").GetComponent<GUIText>().text = sLine;
	    sLine = "抵抗値：" + Count[11];
	    if (sLine.Length == 5 && sv1 == 2) {
	        sLine = "抵抗値： " + Count[11];
	    }
	    if (sLine.Length == 5 && sv1 == 3) {
	        sLine = "抵抗値：  " + Count[11];
	    }
	    if (sLine.Length == 6 && sv1 == 3) {
	        sLine = "抵抗値： " + Count[11];
	    }
	    sLine = sLine + "　　　　　　　".Substring(0, 7);
	    GameObject.Find("Gui24MenTeik").GetComponent<GUIText>().text = sLine;

	    sLine = "修得数：" + Count[12];
	    if (sLine.Length == 5 && sv1 == 2) {
	        sLine = "修得数： " + Count[12];
	    }
	    if (sLine.Length == 5 && sv1 == 3) {
	        sLine = "修得数：  " + Count[12];
	    }
	    if (sLine.Length == 6 && sv1 == 3) {
	        sLine = "修得数： " + Count[12];
	    }
	    sLine = sLine + "　　　　　　　".Substring(0, 7);
	    GameObject.Find("Gui25SkillSyut").GetComponent<GUIText>().text = sLine;
	    if (Count[12] != 0) {
	        BtmClM1[4] = 0;
	    }
	    if (Count[12] == 0) {
	        BtmClM1[4] = 1;
	    }

// -能力値-
	    gLine = "+";
	    // sv1 starts at 1 and rises to 2 or 3 when any of the 11 base stats is above 9 or above
	    // 99. All stat lines below pad to this shared width.
	    sv2 = 0;
	    sv1 = 1;
	    if (CDB.CDB01PC.Pow[PcCT] > 9 && sv1 <= 1) {
	        sv1 = 2;
	    }
	    if (CDB.CDB01PC.Pow[PcCT] > 99 && sv1 <= 2) {
	        sv1 = 3;
	    }
	    if (CDB.CDB01PC.Dex[PcCT] > 9 && sv1 <= 1) {
	        sv1 = 2;
	    }
	    if (CDB.CDB01PC.Dex[PcCT] > 99 && sv1 <= 2) {
	        sv1 = 3;
	    }
	    if (CDB.CDB01PC.Qui[PcCT] > 9 && sv1 <= 1) {
	        sv1 = 2;
	    }
	    if (CDB.CDB01PC.Qui[PcCT] > 99 && sv1 <= 2) {
	        sv1 = 3;
	    }
	    if (CDB.CDB01PC.Dur[PcCT] > 9 && sv1 <= 1) {
	        sv1 = 2;
	    }
	    if (CDB.CDB01PC.Dur[PcCT] > 99 && sv1 <= 2) {
	        sv1 = 3;
	    }
	    if (CDB.CDB01PC.Vit[PcCT] > 9 && sv1 <= 1) {
	        sv1 = 2;
	    }
	    if (CDB.CDB01PC.Vit[PcCT] > 99 && sv1 <= 2) {
	        sv1 = 3;
	    }
	    if (CDB.CDB01PC.Int[PcCT] > 9 && sv1 <= 1) {
	        sv1 = 2;
	    }
	    if (CDB.CDB01PC.Int[PcCT] > 99 && sv1 <= 2) {
	        sv1 = 3;
	    }
	    if (CDB.CDB01PC.Map[PcCT] > 9 && sv1 <= 1) {
	        sv1 = 2;
	    }
	    if (CDB.CDB01PC.Map[PcCT] > 99 && sv1 <= 2) {
	        sv1 = 3;
	    }
	    if (CDB.CDB01PC.Fai[PcCT] > 9 && sv1 <= 1) {
	        sv1 = 2;
	    }
	    if (CDB.CDB01PC.Fai[PcCT] > 99 && sv1 <= 2) {
	        sv1 = 3;
	    }
	    if (CDB.CDB01PC.Spp[PcCT] > 9 && sv1 <= 1) {
	        sv1 = 2;
	    }
	    if (CDB.CDB01PC.Spp[PcCT] > 99 && sv1 <= 2) {
	        sv1 = 3;
	    }
	    if (CDB.CDB01PC.Men[PcCT] > 9 && sv1 <= 1) {
	        sv1 = 2;
	    }
	    if (CDB.CDB01PC.Men[PcCT] > 99 && sv1 <= 2) {
	        sv1 = 3;
	    }
	    if (CDB.CDB01PC.Luc[PcCT] > 9 && sv1 <= 1) {
	        sv1 = 2;
	    }
	    if (CDB.CDB01PC.Luc[PcCT] > 99 && sv1 <= 2) {
	        sv1 = 3;
	    }
	    short sv0 = 0;
	    // This loop covers the 11 stat bonus fields, 0 to 10, in the order Pow, Dex, Qui, Dur,
	    // Vit, Int, Map, Fai, Spp, Men, Luc. It finds sv0, the widest bonus magnitude, for
	    // aligning the bracketed bonuses.
	    for (i = 0; i < 11; i++) {
	        short w1 = Int16.Parse(ItemHosei[i]);
	        short w2 = (short)(ItemHosei[i].Length);
	        // For a negative bonus, w3 is the stat plus the bonus, and it is checked against zero
	        // before the width is counted.
	        if (w1 < 0) {
	            short w3 = 0;
	            if (i == 0) {
	                w3 = (short)(CDB.CDB01PC.Pow[PcCT] + w1);
	            }
	            if (i == 1) {
	                w3 = (short)(CDB.CDB01PC.Dex[PcCT] + w1);
	            }
	            if (i == 2) {
	                w3 = (short)(CDB.CDB01PC.Qui[PcCT] + w1);
	            }
	            if (i == 3) {
	                w3 = (short)(CDB.CDB01PC.Dur[PcCT] + w1);
	            }
	            if (i == 4) {
	                w3 = (short)(CDB.CDB01PC.Vit[PcCT] + w1);
	            }
	            if (i == 5) {
	                w3 = (short)(CDB.CDB01PC.Int[PcCT] + w1);
	            }
	            if (i == 6) {
	                w3 = (short)(CDB.CDB01PC.Map[PcCT] + w1);
	            }
	            if (i == 7) {
	                w3 = (short)(CDB.CDB01PC.Fai[PcCT] + w1);
	            }
	            if (i == 8) {
	                w3 = (short)(CDB.CDB01PC.Spp[PcCT] + w1);
	            }
	            if (i == 9) {
	                w3 = (short)(CDB.CDB01PC.Men[PcCT] + w1);
	            }
	            if (i == 10) {
	                w3 = (short)(CDB.CDB01PC.Luc[PcCT] + w1);
	            }
	            // When stat plus bonus would be negative, the bonus is replaced with 1 - stat, so
	            // the shown total becomes 1. Example: Pow 5 with bonus -8 becomes -4. This runs
	            // after the combat values above were computed from the unadjusted fields.
	            if (w3 < 0) {
	                if (i == 0) {
	                    w1 = (short)((CDB.CDB01PC.Pow[PcCT] - 1) * -1);
	                }
	                if (i == 1) {
	                    w1 = (short)((CDB.CDB01PC.Dex[PcCT] - 1) * -1);
	                }
	                if (i == 2) {
	                    w1 = (short)((CDB.CDB01PC.Qui[PcCT] - 1) * -1);
	                }
	                if (i == 3) {
	                    w1 = (short)((CDB.CDB01PC.Dur[PcCT] - 1) * -1);
	                }
	                if (i == 4) {
	                    w1 = (short)((CDB.CDB01PC.Vit[PcCT] - 1) * -1);
	                }
	                if (i == 5) {
	                    w1 = (short)((CDB.CDB01PC.Int[PcCT] - 1) * -1);
	                }
	                if (i == 6) {
	                    w1 = (short)((CDB.CDB01PC.Map[PcCT] - 1) * -1);
	                }
	                if (i == 7) {
	                    w1 = (short)((CDB.CDB01PC.Fai[PcCT] - 1) * -1);
	                }
	                if (i == 8) {
	                    w1 = (short)((CDB.CDB01PC.Spp[PcCT] - 1) * -1);
	                }
	                if (i == 9) {
	                    w1 = (short)((CDB.CDB01PC.Men[PcCT] - 1) * -1);
	                }
	                if (i == 10) {
	                    w1 = (short)((CDB.CDB01PC.Luc[PcCT] - 1) * -1);
	                }
	                ItemHosei[i] = "" + w1;
	            }
	            // For negative bonuses the sign is not counted, so -12 has width 2, the same as
	            // +12.
	            w2 = (short)(ItemHosei[i].Length - 1);
	        }
	        // sv0 only rises, ending as the widest magnitude among the 11 fields, up to 3.
	        if (w2 == 1 && sv0 <= 0) {
	            sv0 = 1;
	        }
	        if (w2 == 2 && sv0 <= 1) {
	            sv0 = 2;
	        }
	        if (w2 == 3 && sv0 <= 2) {
	            sv0 = 3;
	        }
	    }

	    // kLine holds the stat's digits. Padding works as in the spell-count lines, using the
	    // shared width sv1.
	    kLine = "" + CDB.CDB01PC.Pow[PcCT];
	    sLine = "筋力　：" + CDB.CDB01PC.Pow[PcCT];
	    if (kLine.Length == 1 && sv1 == 2) {
	        sLine = "筋力　： " + CDB.CDB01PC.Pow[PcCT];
	    }
	    if (kLine.Length == 1 && sv1 == 3) {
	        sLine = "筋力　：  " + CDB.CDB01PC.Pow[PcCT];
	    }
	    if (kLine.Length == 2 && sv1 == 3) {
	        sLine = "筋力　： " + CDB.CDB01PC.Pow[PcCT];
	    }
	    // A bonus of "0" shows nothing. Any other bonus is shown as a sign and its magnitude in
	    // brackets, padded to width sv0.
	    hLine = ItemHosei[0];
	    if (hLine == "0") {
	        tLine = "";
	    }
	    if (hLine != "0") {
	        sv2 = Int16.Parse(ItemHosei[0]);
	        if (sv2 >= 1) {
	            gLine = "+";
	        }
	        // A negative bonus is turned into its magnitude, and hLine is refreshed so that the
	        // width checks below count only digits.
	        if (sv2 <= -1) {
	            gLine = "-";
	            sv2 = (short)(sv2 * -1);
	            hLine = "" + sv2;
	        }
	        tLine = " (" + gLine + sv2 + ")";
	        // Example: with sv0 = 2 and a bonus of -3, the suffix is " (- 3)", which lines up
	        // under " (+12)" on another line.
	        if (hLine.Length == 1 && sv0 == 2) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	        if (hLine.Length == 1 && sv0 == 3) {
	            tLine = " (" + gLine + "  " + sv2 + ")";
	        }
	        if (hLine.Length == 2 && sv0 == 3) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	    }
	    sLine = sLine + tLine;
	    GameObject.Find("Gui01Pow").GetComponent<GUIText>().text = sLine;
	    // wkPowSv keeps the padded line. wkPowIS keeps an unpadded form such as 「筋力：18 (+2)」, or
	    // 「筋力：18 (-2)」, whose minus sign comes from the field text itself.
	    wkPowSv = sLine;
	    if (Int16.Parse(ItemHosei[0]) > 0) {
	        wkPowIS = "筋力：" + CDB.CDB01PC.Pow[PcCT] + " (+" + ItemHosei[0] + ")";
	    }
	    if (Int16.Parse(ItemHosei[0]) == 0) {
	        wkPowIS = "筋力：" + CDB.CDB01PC.Pow[PcCT];
	    }
	    if (Int16.Parse(ItemHosei[0]) < 0) {
	        wkPowIS = "筋力：" + CDB.CDB01PC.Pow[PcCT] + " (" + ItemHosei[0] + ")";
	    }

	    // Dexterity follows the same steps. Its bonus field 1 is the net value written back in the
	    // attack-count section, as adjusted by the floor loop.
	    kLine = "" + CDB.CDB01PC.Dex[PcCT];
	    sLine = "器用さ：" + CDB.CDB01PC.Dex[PcCT];
	    if (kLine.Length == 1 && sv1 == 2) {
	        sLine = "器用さ： " + CDB.CDB01PC.Dex[PcCT];
	    }
	    if (kLine.Length == 1 && sv1 == 3) {
	        sLine = "器用さ：  " + CDB.CDB01PC.Dex[PcCT];
	    }
	    if (kLine.Length == 2 && sv1 == 3) {
	        sLine = "器用さ： " + CDB.CDB01PC.Dex[PcCT];
	    }
	    hLine = ItemHosei[1];
	    if (hLine == "0") {
	        tLine = "";
	    }
	    if (hLine != "0") {
	        sv2 = Int16.Parse(ItemHosei[1]);
	        if (sv2 >= 1) {
	            gLine = "+";
	        }
	        if (sv2 <= -1) {
	            gLine = "-";
	            sv2 = (short)(sv2 * -1);
	            hLine = "" + sv2;
	        }
	        tLine = " (" + gLine + sv2 + ")";
	        if (hLine.Length == 1 && sv0 == 2) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	        if (hLine.Length == 1 && sv0 == 3) {
	            tLine = " (" + gLine + "  " + sv2 + ")";
	        }
	        if (hLine.Length == 2 && sv0 == 3) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	    }
	    sLine = sLine + tLine;
	    GameObject.Find("Gui02Dex").GetComponent<GUIText>().text = sLine;
	    wkDexSv = sLine;
	    // wkDexSv and wkDexIS are kept in the same two forms as the strength strings.
	    if (Int16.Parse(ItemHosei[1]) > 0) {
	        wkDexIS = "器用さ：" + CDB.CDB01PC.Dex[PcCT] + " (+" + ItemHosei[1] + ")";
	    }
	    if (Int16.Parse(ItemHosei[1]) == 0) {
	        wkDexIS = "器用さ：" + CDB.CDB01PC.Dex[PcCT];
	    }
	    if (Int16.Parse(ItemHosei[1]) < 0) {
	        wkDexIS = "器用さ：" + CDB.CDB01PC.Dex[PcCT] + " (" + ItemHosei[1] + ")";
	    }

	    // From quickness on, the lines use the same layout, but no copies are kept in wk fields.
	    kLine = "" + CDB.CDB01PC.Qui[PcCT];
	    sLine = "素早さ：" + CDB.CDB01PC.Qui[PcCT];
	    if (kLine.Length == 1 && sv1 == 2) {
	        sLine = "素早さ： " + CDB.CDB01PC.Qui[PcCT];
	    }
	    if (kLine.Length == 1 && sv1 == 3) {
	        sLine = "素早さ：  " + CDB.CDB01PC.Qui[PcCT];
	    }
	    if (kLine.Length == 2 && sv1 == 3) {
	        sLine = "素早さ： " + CDB.CDB01PC.Qui[PcCT];
	    }
	    hLine = ItemHosei[2];
	    if (hLine == "0") {
	        tLine = "";
	    }
	    if (hLine != "0") {
	        sv2 = Int16.Parse(ItemHosei[2]);
	        if (sv2 >= 1) {
	            gLine = "+";
	        }
	        if (sv2 <= -1) {
	            gLine = "-";
	            sv2 = (short)(sv2 * -1);
	            hLine = "" + sv2;
	        }
	        tLine = " (" + gLine + sv2 + ")";
	        if (hLine.Length == 1 && sv0 == 2) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	        if (hLine.Length == 1 && sv0 == 3) {
	            tLine = " (" + gLine + "  " + sv2 + ")";
	        }
	        if (hLine.Length == 2 && sv0 == 3) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	    }
	    sLine = sLine + tLine;
	    GameObject.Find("Gui03Qui").GetComponent<GUIText>().text = sLine;

	    kLine = "" + CDB.CDB01PC.Dur[PcCT];
	    sLine = "耐久力：" + CDB.CDB01PC.Dur[PcCT];
	    if (kLine.Length == 1 && sv1 == 2) {
	        sLine = "耐久力： " + CDB.CDB01PC.Dur[PcCT];
	    }
	    if (kLine.Length == 1 && sv1 == 3) {
	        sLine = "耐久力：  " + CDB.CDB01PC.Dur[PcCT];
	    }
	    if (kLine.Length == 2 && sv1 == 3) {
	        sLine = "耐久力： " + CDB.CDB01PC.Dur[PcCT];
	    }
	    hLine = ItemHosei[3];
	    if (hLine == "0") {
	        tLine = "";
	    }
	    if (hLine != "0") {
	        sv2 = Int16.Parse(ItemHosei[3]);
	        if (sv2 >= 1) {
	            gLine = "+";
	        }
	        if (sv2 <= -1) {
	            gLine = "-";
	            sv2 = (short)(sv2 * -1);
	            hLine = "" + sv2;
	        }
	        tLine = " (" + gLine + sv2 + ")";
	        if (hLine.Length == 1 && sv0 == 2) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	        if (hLine.Length == 1 && sv0 == 3) {
	            tLine = " (" + gLine + "  " + sv2 + ")";
	        }
	        if (hLine.Length == 2 && sv0 == 3) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	    }
	    sLine = sLine + tLine;
	    GameObject.Find("Gui04Dur").GetComponent<GUIText>().text = sLine;

	    kLine = "" + CDB.CDB01PC.Vit[PcCT];
	    sLine = "生命力：" + CDB.CDB01PC.Vit[PcCT];
	    if (kLine.Length == 1 && sv1 == 2) {
	        sLine = "生命力： " + CDB.CDB01PC.Vit[PcCT];
	    }
	    if (kLine.Length == 1 && sv1 == 3) {
	        sLine = "生命力：  " + CDB.CDB01PC.Vit[PcCT];
	    }
	    if (kLine.Length == 2 && sv1 == 3) {
	        sLine = "生命力： " + CDB.CDB01PC.Vit[PcCT];
	    }
	    hLine = ItemHosei[4];
	    if (hLine == "0") {
	        tLine = "";
	    }
	    if (hLine != "0") {
	        sv2 = Int16.Parse(ItemHosei[4]);
	        if (sv2 >= 1) {
	            gLine = "+";
	        }
	        if (sv2 <= -1) {
	            gLine = "-";
	            sv2 = (short)(sv2 * -1);
	            hLine = "" + sv2;
	        }
	        tLine = " (" + gLine + sv2 + ")";
	        if (hLine.Length == 1 && sv0 == 2) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	        if (hLine.Length == 1 && sv0 == 3) {
	            tLine = " (" + gLine + "  " + sv2 + ")";
	        }
	        if (hLine.Length == 2 && sv0 == 3) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	    }
	    sLine = sLine + tLine;
	    GameObject.Find("Gui05Vit").GetComponent<GUIText>().text = sLine;

	    kLine = "" + CDB.CDB01PC.Int[PcCT];
	    sLine = "知力　：" + CDB.CDB01PC.Int[PcCT];
	    if (kLine.Length == 1 && sv1 == 2) {
	        sLine = "知力　： " + CDB.CDB01PC.Int[PcCT];
	    }
	    if (kLine.Length == 1 && sv1 == 3) {
	        sLine = "知力　：  " + CDB.CDB01PC.Int[PcCT];
	    }
	    if (kLine.Length == 2 && sv1 == 3) {
	        sLine = "知力　： " + CDB.CDB01PC.Int[PcCT];
	    }
	    hLine = ItemHosei[5];
	    if (hLine == "0") {
	        tLine = "";
	    }
	    if (hLine != "0") {
	        sv2 = Int16.Parse(ItemHosei[5]);
	        if (sv2 >= 1) {
	            gLine = "+";
	        }
	        if (sv2 <= -1) {
	            gLine = "-";
	            sv2 = (short)(sv2 * -1);
	            hLine = "" + sv2;
	        }
	        tLine = " (" + gLine + sv2 + ")";
	        if (hLine.Length == 1 && sv0 == 2) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	        if (hLine.Length == 1 && sv0 == 3) {
	            tLine = " (" + gLine + "  " + sv2 + ")";
	        }
	        if (hLine.Length == 2 && sv0 == 3) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	    }
	    sLine = sLine + tLine;
	    GameObject.Find("Gui06Int").GetComponent<GUIText>().text = sLine;

	    kLine = "" + CDB.CDB01PC.Map[PcCT];
	    sLine = "魔力　：" + CDB.CDB01PC.Map[PcCT];
	    if (kLine.Length == 1 && sv1 == 2) {
	        sLine = "魔力　： " + CDB.CDB01PC.Map[PcCT];
	    }
	    if (kLine.Length == 1 && sv1 == 3) {
	        sLine = "魔力　：  " + CDB.CDB01PC.Map[PcCT];
	    }
	    if (kLine.Length == 2 && sv1 == 3) {
	        sLine = "魔力　： " + CDB.CDB01PC.Map[PcCT];
	    }
	    hLine = ItemHosei[6];
	    if (hLine == "0") {
	        tLine = "";
	    }
	    if (hLine != "0") {
	        sv2 = Int16.Parse(ItemHosei[6]);
	        if (sv2 >= 1) {
	            gLine = "+";
	        }
	        if (sv2 <= -1) {
	            gLine = "-";
	            sv2 = (short)(sv2 * -1);
	            hLine = "" + sv2;
	        }
	        tLine = " (" + gLine + sv2 + ")";
	        if (hLine.Length == 1 && sv0 == 2) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	        if (hLine.Length == 1 && sv0 == 3) {
	            tLine = " (" + gLine + "  " + sv2 + ")";
	        }
	        if (hLine.Length == 2 && sv0 == 3) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	    }
	    sLine = sLine + tLine;
	    GameObject.Find("Gui07Map").GetComponent<GUIText>().text = sLine;

	    kLine = "" + CDB.CDB01PC.Fai[PcCT];
	    sLine = "信仰心：" + CDB.CDB01PC.Fai[PcCT];
	    if (kLine.Length == 1 && sv1 == 2) {
	        sLine = "信仰心： " + CDB.CDB01PC.Fai[PcCT];
	    }
	    if (kLine.Length == 1 && sv1 == 3) {
	        sLine = "信仰心：  " + CDB.CDB01PC.Fai[PcCT];
	    }
	    if (kLine.Length == 2 && sv1 == 3) {
	        sLine = "信仰心： " + CDB.CDB01PC.Fai[PcCT];
	    }
	    hLine = ItemHosei[7];
	    if (hLine == "0") {
	        tLine = "";
	    }
	    if (hLine != "0") {
	        sv2 = Int16.Parse(ItemHosei[7]);
	        if (sv2 >= 1) {
	            gLine = "+";
	        }
	        if (sv2 <= -1) {
	            gLine = "-";
	            sv2 = (short)(sv2 * -1);
	            hLine = "" + sv2;
	        }
	        tLine = " (" + gLine + sv2 + ")";
	        if (hLine.Length == 1 && sv0 == 2) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	        if (hLine.Length == 1 && sv0 == 3) {
	            tLine = " (" + gLine + "  " + sv2 + ")";
	        }
	        if (hLine.Length == 2 && sv0 == 3) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	    }
	    sLine = sLine + tLine;
	    GameObject.Find("Gui08Fai").GetComponent<GUIText>().text = sLine;

	    kLine = "" + CDB.CDB01PC.Spp[PcCT];
	    sLine = "精霊力：" + CDB.CDB01PC.Spp[PcCT];
	    if (kLine.Length == 1 && sv1 == 2) {
	        sLine = "精霊力： " + CDB.CDB01PC.Spp[PcCT];
	    }
	    if (kLine.Length == 1 && sv1 == 3) {
	        sLine = "精霊力：  " + CDB.CDB01PC.Spp[PcCT];
	    }
	    if (kLine.Length == 2 && sv1 == 3) {
	        sLine = "精霊力： " + CDB.CDB01PC.Spp[PcCT];
	    }
	    hLine = ItemHosei[8];
	    if (hLine == "0") {
	        tLine = "";
	    }
	    if (hLine != "0") {
	        sv2 = Int16.Parse(ItemHosei[8]);
	        if (sv2 >= 1) {
	            gLine = "+";
	        }
	        if (sv2 <= -1) {
	            gLine = "-";
	            sv2 = (short)(sv2 * -1);
	            hLine = "" + sv2;
	        }
	        tLine = " (" + gLine + sv2 + ")";
	        if (hLine.Length == 1 && sv0 == 2) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	        if (hLine.Length == 1 && sv0 == 3) {
	            tLine = " (" + gLine + "  " + sv2 + ")";
	        }
	        if (hLine.Length == 2 && sv0 == 3) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	    }
	    sLine = sLine + tLine;
	    GameObject.Find("Gui09Spp").GetComponent<GUIText>().text = sLine;

	    kLine = "" + CDB.CDB01PC.Men[PcCT];
	    sLine = "精神力：" + CDB.CDB01PC.Men[PcCT];
	    if (kLine.Length == 1 && sv1 == 2) {
	        sLine = "精神力： " + CDB.CDB01PC.Men[PcCT];
	    }
	    if (kLine.Length == 1 && sv1 == 3) {
	        sLine = "精神力：  " + CDB.CDB01PC.Men[PcCT];
	    }
	    if (kLine.Length == 2 && sv1 == 3) {
	        sLine = "精神力： " + CDB.CDB01PC.Men[PcCT];
	    }
	    hLine = ItemHosei[9];
	    if (hLine == "0") {
	        tLine = "";
	    }
	    if (hLine != "0") {
	        sv2 = Int16.Parse(ItemHosei[9]);
	        if (sv2 >= 1) {
	            gLine = "+";
	        }
	        if (sv2 <= -1) {
	            gLine = "-";
	            sv2 = (short)(sv2 * -1);
	            hLine = "" + sv2;
	        }
	        tLine = " (" + gLine + sv2 + ")";
	        if (hLine.Length == 1 && sv0 == 2) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	        if (hLine.Length == 1 && sv0 == 3) {
	            tLine = " (" + gLine + "  " + sv2 + ")";
	        }
	        if (hLine.Length == 2 && sv0 == 3) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	    }
	    sLine = sLine + tLine;
	    GameObject.Find("Gui10Men").GetComponent<GUIText>().text = sLine;

	    kLine = "" + CDB.CDB01PC.Luc[PcCT];
	    sLine = "幸運　：" + CDB.CDB01PC.Luc[PcCT];
	    if (kLine.Length == 1 && sv1 == 2) {
	        sLine = "幸運　： " + CDB.CDB01PC.Luc[PcCT];
	    }
	    if (kLine.Length == 1 && sv1 == 3) {
	        sLine = "幸運　：  " + CDB.CDB01PC.Luc[PcCT];
	    }
	    if (kLine.Length == 2 && sv1 == 3) {
	        sLine = "幸運　： " + CDB.CDB01PC.Luc[PcCT];
	    }
	    hLine = ItemHosei[10];
	    if (hLine == "0") {
	        tLine = "";
	    }
	    if (hLine != "0") {
	        sv2 = Int16.Parse(ItemHosei[10]);
	        if (sv2 >= 1) {
	            gLine = "+";
	        }
	        if (sv2 <= -1) {
	            gLine = "-";
	            sv2 = (short)(sv2 * -1);
	            hLine = "" + sv2;
	        }
	        tLine = " (" + gLine + sv2 + ")";
	        if (hLine.Length == 1 && sv0 == 2) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	        if (hLine.Length == 1 && sv0 == 3) {
	            tLine = " (" + gLine + "  " + sv2 + ")";
	        }
	        if (hLine.Length == 2 && sv0 == 3) {
	            tLine = " (" + gLine + " " + sv2 + ")";
	        }
	    }
	    sLine = sLine + tLine;
	    GameObject.Find("Gui11Luc").GetComponent<GUIText>().text = sLine;

// -抵抗１-
	    if (optSW == 0) {
	        // optSW 0 calls ItemTextSet(1), and any positive optSW calls ItemTextSet(2). A
	        // negative optSW calls neither.
	        ItemTextSet(1);
	    }
	    if (optSW >= 1) {
	        ItemTextSet(2);
	    }
	    // Fields 26 to 40 each hold a code from 0 to 4 that selects one of five fixed labels,
	    // padded to the same width. Any other code leaves sLine unchanged, so the previous line's
	    // text is written again.
	    if (ItemHosei[26] == "0") {
	        sLine = "マナ抵抗：変化なし";
	    }
	    if (ItemHosei[26] == "1") {
	        sLine = "マナ抵抗：無効　　";
	    }
	    if (ItemHosei[26] == "2") {
	        sLine = "マナ抵抗：弱い　　";
	    }
	    if (ItemHosei[26] == "3") {
	        sLine = "マナ抵抗：あり　　";
	    }
	    if (ItemHosei[26] == "4") {
	        sLine = "マナ抵抗：強い　　";
	    }
	    GameObject.Find("Gui01Resist").GetComponent<GUIText>().text = sLine;

// -抵抗２-
	    if (ItemHosei[27] == "0") {
	        sLine = "　炎抵抗：変化なし";
	    }
	    if (ItemHosei[27] == "1") {
	        sLine = "　炎抵抗：無効　　";
	    }
	    if (ItemHosei[27] == "2") {
	        sLine = "　炎抵抗：弱い　　";
	    }
	    if (ItemHosei[27] == "3") {
	        sLine = "　炎抵抗：あり　　";
	    }
	    if (ItemHosei[27] == "4") {
	        sLine = "　炎抵抗：強い　　";
	    }
	    GameObject.Find("Gui02Resist").GetComponent<GUIText>().text = sLine;

// -抵抗３-
	    if (ItemHosei[28] == "0") {
	        sLine = "　氷抵抗：変化なし";
	    }
	    if (ItemHosei[28] == "1") {
	        sLine = "　氷抵抗：無効　　";
	    }
	    if (ItemHosei[28] == "2") {
	        sLine = "　氷抵抗：弱い　　";
	    }
	    if (ItemHosei[28] == "3") {
	        sLine = "　氷抵抗：あり　　";
	    }
	    if (ItemHosei[28] == "4") {
	        sLine = "　氷抵抗：強い　　";
	    }
	    GameObject.Find("Gui03Resist").GetComponent<GUIText>().text = sLine;

// -抵抗４-
	    if (ItemHosei[29] == "0") {
	        sLine = "　風抵抗：変化なし";
	    }
	    if (ItemHosei[29] == "1") {
	        sLine = "　風抵抗：無効　　";
	    }
	    if (ItemHosei[29] == "2") {
	        sLine = "　風抵抗：弱い　　";
	    }
	    if (ItemHosei[29] == "3") {
	        sLine = "　風抵抗：あり　　";
	    }
	    if (ItemHosei[29] == "4") {
	        sLine = "　風抵抗：強い　　";
	    }
	    GameObject.Find("Gui04Resist").GetComponent<GUIText>().text = sLine;

// -抵抗５-
	    if (ItemHosei[30] == "0") {
	        sLine = "　雷抵抗：変化なし";
	    }
	    if (ItemHosei[30] == "1") {
	        sLine = "　雷抵抗：無効　　";
	    }
	    if (ItemHosei[30] == "2") {
	        sLine = "　雷抵抗：弱い　　";
	    }
	    if (ItemHosei[30] == "3") {
	        sLine = "　雷抵抗：あり　　";
	    }
	    if (ItemHosei[30] == "4") {
	        sLine = "　雷抵抗：強い　　";
	    }
	    GameObject.Find("Gui05Resist").GetComponent<GUIText>().text = sLine;

// -抵抗６-
	    if (ItemHosei[31] == "0") {
	        sLine = "　地抵抗：変化なし";
	    }
	    if (ItemHosei[31] == "1") {
	        sLine = "　地抵抗：無効　　";
	    }
	    if (ItemHosei[31] == "2") {
	        sLine = "　地抵抗：弱い　　";
	    }
	    if (ItemHosei[31] == "3") {
	        sLine = "　地抵抗：あり　　";
	    }
	    if (ItemHosei[31] == "4") {
	        sLine = "　地抵抗：強い　　";
	    }
	    GameObject.Find("Gui06Resist").GetComponent<GUIText>().text = sLine;

// -抵抗７-
	    if (ItemHosei[32] == "0") {
	        sLine = "　聖抵抗：変化なし";
	    }
	    if (ItemHosei[32] == "1") {
	        sLine = "　聖抵抗：無効　　";
	    }
	    if (ItemHosei[32] == "2") {
	        sLine = "　聖抵抗：弱い　　";
	    }
	    if (ItemHosei[32] == "3") {
	        sLine = "　聖抵抗：あり　　";
	    }
	    if (ItemHosei[32] == "4") {
	        sLine = "　聖抵抗：強い　　";
	    }
	    GameObject.Find("Gui07Resist").GetComponent<GUIText>().text = sLine;

// -抵抗８-
	    if (ItemHosei[33] == "0") {
	        sLine = "　闇抵抗：変化なし";
	    }
	    if (ItemHosei[33] == "1") {
	        sLine = "　闇抵抗：無効　　";
	    }
	    if (ItemHosei[33] == "2") {
	        sLine = "　闇抵抗：弱い　　";
	    }
	    if (ItemHosei[33] == "3") {
	        sLine = "　闇抵抗：あり　　";
	    }
	    if (ItemHosei[33] == "4") {
	        sLine = "　闇抵抗：強い　　";
	    }
	    GameObject.Find("Gui08Resist").GetComponent<GUIText>().text = sLine;

// -抵抗９-
	    if (ItemHosei[34] == "0") {
	        sLine = "昏睡抵抗：変化なし";
	    }
	    if (ItemHosei[34] == "1") {
	        sLine = "昏睡抵抗：無効　　";
	    }
	    if (ItemHosei[34] == "2") {
	        sLine = "昏睡抵抗：弱い　　";
	    }
	    if (ItemHosei[34] == "3") {
	        sLine = "昏睡抵抗：あり　　";
	    }
	    if (ItemHosei[34] == "4") {
	        sLine = "昏睡抵抗：強い　　";
	    }
	    GameObject.Find("Gui09Resist").GetComponent<GUIText>().text = sLine;

// -抵抗１０-
	    if (ItemHosei[35] == "0") {
	        sLine = "沈黙抵抗：変化なし";
	    }
	    if (ItemHosei[35] == "1") {
	        sLine = "沈黙抵抗：無効　　";
	    }
	    if (ItemHosei[35] == "2") {
	        sLine = "沈黙抵抗：弱い　　";
	    }
	    if (ItemHosei[35] == "3") {
	        sLine = "沈黙抵抗：あり　　";
	    }
	    if (ItemHosei[35] == "4") {
	        sLine = "沈黙抵抗：強い　　";
	    }
	    GameObject.Find("Gui10Resist").GetComponent<GUIText>().text = sLine;

// -抵抗１１-
	    if (ItemHosei[36] == "0") {
	        sLine = "恐怖抵抗：変化なし";
	    }
	    if (ItemHosei[36] == "1") {
	        sLine = "恐怖抵抗：無効　　";
	    }
	    if (ItemHosei[36] == "2") {
	        sLine = "恐怖抵抗：弱い　　";
	    }
	    if (ItemHosei[36] == "3") {
	        sLine = "恐怖抵抗：あり　　";
	    }
	    if (ItemHosei[36] == "4") {
	        sLine = "恐怖抵抗：強い　　";
	    }
	    GameObject.Find("Gui11Resist").GetComponent<GUIText>().text = sLine;

// -抵抗１２-
	    if (ItemHosei[37] == "0") {
	        sLine = "猛毒抵抗：変化なし";
	    }
	    if (ItemHosei[37] == "1") {
	        sLine = "猛毒抵抗：無効　　";
	    }
	    if (ItemHosei[37] == "2") {
	        sLine = "猛毒抵抗：弱い　　";
	    }
	    if (ItemHosei[37] == "3") {
	        sLine = "猛毒抵抗：あり　　";
	    }
	    if (ItemHosei[37] == "4") {
	        sLine = "猛毒抵抗：強い　　";
	    }
	    GameObject.Find("Gui12Resist").GetComponent<GUIText>().text = sLine;

// -抵抗１３-
	    if (ItemHosei[38] == "0") {
	        sLine = "麻痺抵抗：変化なし";
	    }
	    if (ItemHosei[38] == "1") {
	        sLine = "麻痺抵抗：無効　　";
	    }
	    if (ItemHosei[38] == "2") {
	        sLine = "麻痺抵抗：弱い　　";
	    }
	    if (ItemHosei[38] == "3") {
	        sLine = "麻痺抵抗：あり　　";
	    }
	    if (ItemHosei[38] == "4") {
	        sLine = "麻痺抵抗：強い　　";
	    }
	    GameObject.Find("Gui13Resist").GetComponent<GUIText>().text = sLine;

// -抵抗１４-
	    if (ItemHosei[39] == "0") {
	        sLine = "石化抵抗：変化なし";
	    }
	    if (ItemHosei[39] == "1") {
	        sLine = "石化抵抗：無効　　";
	    }
	    if (ItemHosei[39] == "2") {
	        sLine = "石化抵抗：弱い　　";
	    }
	    if (ItemHosei[39] == "3") {
	        sLine = "石化抵抗：あり　　";
	    }
	    if (ItemHosei[39] == "4") {
	        sLine = "石化抵抗：強い　　";
	    }
	    GameObject.Find("Gui14Resist").GetComponent<GUIText>().text = sLine;

// -抵抗１５-
	    if (ItemHosei[40] == "0") {
	        sLine = "即死抵抗：変化なし";
	    }
	    if (ItemHosei[40] == "1") {
	        sLine = "即死抵抗：無効　　";
	    }
	    if (ItemHosei[40] == "2") {
	        sLine = "即死抵抗：弱い　　";
	    }
	    if (ItemHosei[40] == "3") {
	        sLine = "即死抵抗：あり　　";
	    }
	    if (ItemHosei[40] == "4") {
	        sLine = "即死抵抗：強い　　";
	    }
	    GameObject.Find("Gui15Resist").GetComponent<GUIText>().text = sLine;

// -状態異常-
	    sLine = "なし";
	    // The same priority applies as in the earlier status line: the last non-zero flag wins.
	    // The default text here is なし.
	    if (CDB.CDB01PC.Jty01[PcCT] > 0) {
	        sLine = "昏睡";
	    }
	    if (CDB.CDB01PC.Jty02[PcCT] > 0) {
	        sLine = "呪封";
	    }
	    if (CDB.CDB01PC.Jty03[PcCT] > 0) {
	        sLine = "恐怖";
	    }
	    if (CDB.CDB01PC.Jty04[PcCT] > 0) {
	        sLine = "猛毒";
	    }
	    if (CDB.CDB01PC.Jty05[PcCT] > 0) {
	        sLine = "麻痺";
	    }
	    if (CDB.CDB01PC.Jty06[PcCT] > 0) {
	        sLine = "石化";
	    }
	    if (CDB.CDB01PC.Jty07[PcCT] > 0) {
	        sLine = "死亡";
	    }
	    if (CDB.CDB01PC.Jty08[PcCT] > 0) {
	        sLine = "灰化";
	    }
	    if (CDB.CDB01PC.Jty09[PcCT] > 0) {
	        sLine = "消失";
	    }
	    // The 5-character label plus a 2-character name and padding is cut to 9 characters.
	    sLine = "状態異常：" + sLine + "　　　　";
	    sLine = sLine.Substring(0, 9);
	    GameObject.Find("Gui16Status").GetComponent<GUIText>().text = sLine;

	    // Unity's SendMessage invokes a method named FrameColorChk on the components of the
	    // Script_Assist object. Like every GameObject.Find here, a missing object returns null and
	    // causes a NullReferenceException.
	    GameObject.Find("Script_Assist").SendMessage("FrameColorChk");

// -状態回避-
	    sv1 = (short)(CDB.CDB01PC.Dur[PcCT] + Int16.Parse(ItemHosei[3]));
	    sv2 = (short)(CDB.CDB01PC.Vit[PcCT] + Int16.Parse(ItemHosei[4]));
	    sv3 = (short)((sv1 + sv2) / 2);
	    // The label, the value and four full-width spaces are cut to 9 characters, so the value
	    // shows with any remaining padding.
	    sLine = "状態回避：" + sv3 + "　　　　";
	    sLine = sLine.Substring(0, 9);
	    GameObject.Find("Gui17StAvoid").GetComponent<GUIText>().text = sLine;

// -装備退避-
	    if (optSW > 0) {
	        // optSW - 1 selects the slot in the Sb arrays. This is reached only for positive optSW
	        // values that did not return earlier: 1 to 20, 23 to 30, and above 32.
	        short ww1 = (short)(optSW - 1);
	        SbCmb1[ww1] = Cmb1;
	        SbCmb2[ww1] = Cmb2;
	        SbHr[ww1] = sv6;
	        SbDmg1[ww1] = Dmg1;
	        SbDmg2[ww1] = Dmg2;
	        // SbAr receives sv4, the avoid value, and SbAv receives sv5, the armor value, as they
	        // were last assigned above.
	        SbAr[ww1] = sv4;
	        SbAv[ww1] = sv5;
	    }
	}
}
