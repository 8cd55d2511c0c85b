/*
 * Fills an item comparison panel and works out which item-menu options are enabled for the
 * selected item. ItemSoubiHikaku reads the SbHen string array and the before/after number pairs
 * (SbCmb1, SbCmb2, SbHr, SbDmg1, SbDmg2, SbAr, SbAv). It pads them into aligned GuiSb labels,
 * positions them, colours each changed value and turns on the sub camera. ItemUseSWChk resets and
 * recomputes the eight wkUseSW flags from the item ID range, the UDB and CDB tables and the
 * party's current floor, and relabels some menu buttons on the way. Both methods work only through
 * class fields and scene objects looked up by name, so every named object must exist in the scene
 * or the GetComponent call on the null result throws.
 */
using UnityEngine;

public partial class CStatus : MonoBehaviour
{
    //**************************************
    void ItemSoubiHikaku()
    {
        // Slot 0 collects the widest of the four names; slots 1 to 4 keep each name's trimmed
        // length.
        short[] wkLen = new short[5];

        // Trimming comes before measuring so that trailing spaces do not make the column wider
        // than the visible text.
        SbHen[1] = SbHen[1].TrimEnd();
        SbHen[2] = SbHen[2].TrimEnd();
        SbHen[3] = SbHen[3].TrimEnd();
        SbHen[4] = SbHen[4].TrimEnd();

        wkLen[0] = 0;
        wkLen[1] = (short)SbHen[1].Length;
        wkLen[2] = (short)SbHen[2].Length;
        wkLen[3] = (short)SbHen[3].Length;
        wkLen[4] = (short)SbHen[4].Length;

        // Running maximum over slots 1 to 4, e.g. lengths 4, 7, 0, 2 leave 7 in wkLen[0].
        if (wkLen[0] < wkLen[1])
        {
            wkLen[0] = wkLen[1];
        }
        if (wkLen[0] < wkLen[2])
        {
            wkLen[0] = wkLen[2];
        }
        if (wkLen[0] < wkLen[3])
        {
            wkLen[0] = wkLen[3];
        }
        if (wkLen[0] < wkLen[4])
        {
            wkLen[0] = wkLen[4];
        }

        // Each name is padded with full-width spaces and cut to the maximum width so that all four
        // have the same length; with a maximum of 7, a 4-character name gains 3 full-width spaces.
        // If all four are empty, the width is 0 and every entry becomes "".
        SbHen[1] = (SbHen[1] + "　　　　　　　　　　　　　　　").Substring(0, wkLen[0]);
        SbHen[2] = (SbHen[2] + "　　　　　　　　　　　　　　　").Substring(0, wkLen[0]);
        SbHen[3] = (SbHen[3] + "　　　　　　　　　　　　　　　").Substring(0, wkLen[0]);
        SbHen[4] = (SbHen[4] + "　　　　　　　　　　　　　　　").Substring(0, wkLen[0]);

        // Default three-row layout; rows 4 and 5 are blanked so that text from an earlier call
        // does not stay on screen.
        GameObject.Find("GuiSb1").GetComponent<GUIText>().text = "変更前：" + SbHen[2];
        GameObject.Find("GuiSb2").GetComponent<GUIText>().text = "↓";
        GameObject.Find("GuiSb3").GetComponent<GUIText>().text = "変更後：" + SbHen[1];
        GameObject.Find("GuiSb4").GetComponent<GUIText>().text = "";
        GameObject.Find("GuiSb5").GetComponent<GUIText>().text = "";
        // wkLen[3] is the trimmed length taken before padding, so this tests whether SbHen[3]
        // really had text; after padding its length would equal the maximum instead.
        if (wkLen[3] != 0)
        {
            GameObject.Find("GuiSb1").GetComponent<GUIText>().text = "変更前　：" + SbHen[2];
            GameObject.Find("GuiSb2").GetComponent<GUIText>().text = "装備解除：" + SbHen[3];
            GameObject.Find("GuiSb3").GetComponent<GUIText>().text = "↓";
            GameObject.Find("GuiSb4").GetComponent<GUIText>().text = "変更後　：" + SbHen[1];
        }
        // Overwrites every row written by the previous block with a five-row layout; that layout
        // also shows SbHen[3], which comes out as padding spaces if it was empty.
        if (wkLen[4] != 0)
        {
            GameObject.Find("GuiSb1").GetComponent<GUIText>().text = "変更前　：" + SbHen[2];
            GameObject.Find("GuiSb2").GetComponent<GUIText>().text = "装備解除：" + SbHen[3];
            GameObject.Find("GuiSb3").GetComponent<GUIText>().text = "装備解除：" + SbHen[4];
            GameObject.Find("GuiSb4").GetComponent<GUIText>().text = "↓";
            GameObject.Find("GuiSb5").GetComponent<GUIText>().text = "変更後　：" + SbHen[1];
        }

        // The note text is selected by the code in SbHen[0]: "-1" and "-2" each add one line, "-3"
        // adds both lines, and any other value adds none.
        string wkx = "";
        if (SbHen[0] == "-1")
        {
            wkx = "・呪縛されました　　　　　　　　";
        }
        if (SbHen[0] == "-2")
        {
            wkx = "・補助武器が無いと攻撃できません";
        }
        if (SbHen[0] == "-3")
        {
            wkx = "・呪縛されました　　　　　　　　" + "\n" + "・補助武器が無いと攻撃できません";
        }
        // SbHen[6] and SbHen[7] are considered only when SbHen[5] is non-empty, and each goes on
        // its own line.
        if (SbHen[5] != "")
        {
            // These two tests run in sequence: once the first has appended SbHen[5], wkx is no
            // longer empty and the second is skipped, so SbHen[5] is included exactly once.
            if (wkx != "")
            {
                wkx = wkx + "\n" + SbHen[5];
            }
            if (wkx == "")
            {
                wkx = SbHen[5];
            }
            if (SbHen[6] != "")
            {
                wkx = wkx + "\n" + SbHen[6];
            }
            if (SbHen[7] != "")
            {
                wkx = wkx + "\n" + SbHen[7];
            }
        }
        GameObject.Find("GuiSb6").GetComponent<GUIText>().text = wkx;

        // Right-aligns a value to four half-width characters by prefixing 4 minus its length
        // spaces, e.g. 25 has length 2 and becomes "  25". A text of five or more characters
        // matches no branch and leaves wkM as it was, which is still empty for this first field.
        short wkL = (short)("" + SbCmb1[0]).Length;
        string wkM = "";
        if (wkL == 4)
        {
            wkM = "" + SbCmb1[0] + "　　→";
        }
        if (wkL == 3)
        {
            wkM = " " + SbCmb1[0] + "　　→";
        }
        if (wkL == 2)
        {
            wkM = "  " + SbCmb1[0] + "　　→";
        }
        if (wkL == 1)
        {
            wkM = "   " + SbCmb1[0] + "　　→";
        }
        // Left-hand values end with full-width spaces and an arrow; the matching right-hand value
        // in the next block ends with a single full-width space.
        GameObject.Find("GuiSb12").GetComponent<GUIText>().text = wkM;

        // Same padding for the right-hand value; from here on, an unmatched length leaves the text
        // of the previous label in wkM.
        wkL = (short)("" + SbCmb1[1]).Length;
        if (wkL == 4)
        {
            wkM = "" + SbCmb1[1] + "　";
        }
        if (wkL == 3)
        {
            wkM = " " + SbCmb1[1] + "　";
        }
        if (wkL == 2)
        {
            wkM = "  " + SbCmb1[1] + "　";
        }
        if (wkL == 1)
        {
            wkM = "   " + SbCmb1[1] + "　";
        }
        GameObject.Find("GuiSb13").GetComponent<GUIText>().text = wkM;

        // Same left/right pattern for SbCmb2, written to GuiSb22 and GuiSb23.
        wkL = (short)("" + SbCmb2[0]).Length;
        if (wkL == 4)
        {
            wkM = "" + SbCmb2[0] + "　　→";
        }
        if (wkL == 3)
        {
            wkM = " " + SbCmb2[0] + "　　→";
        }
        if (wkL == 2)
        {
            wkM = "  " + SbCmb2[0] + "　　→";
        }
        if (wkL == 1)
        {
            wkM = "   " + SbCmb2[0] + "　　→";
        }
        GameObject.Find("GuiSb22").GetComponent<GUIText>().text = wkM;

        wkL = (short)("" + SbCmb2[1]).Length;
        if (wkL == 4)
        {
            wkM = "" + SbCmb2[1] + "　";
        }
        if (wkL == 3)
        {
            wkM = " " + SbCmb2[1] + "　";
        }
        if (wkL == 2)
        {
            wkM = "  " + SbCmb2[1] + "　";
        }
        if (wkL == 1)
        {
            wkM = "   " + SbCmb2[1] + "　";
        }
        GameObject.Find("GuiSb23").GetComponent<GUIText>().text = wkM;

        // Same pattern for SbHr, written to GuiSb32 and GuiSb33.
        wkL = (short)("" + SbHr[0]).Length;
        if (wkL == 4)
        {
            wkM = "" + SbHr[0] + "　　→";
        }
        if (wkL == 3)
        {
            wkM = " " + SbHr[0] + "　　→";
        }
        if (wkL == 2)
        {
            wkM = "  " + SbHr[0] + "　　→";
        }
        if (wkL == 1)
        {
            wkM = "   " + SbHr[0] + "　　→";
        }
        GameObject.Find("GuiSb32").GetComponent<GUIText>().text = wkM;

        wkL = (short)("" + SbHr[1]).Length;
        if (wkL == 4)
        {
            wkM = "" + SbHr[1] + "　";
        }
        if (wkL == 3)
        {
            wkM = " " + SbHr[1] + "　";
        }
        if (wkL == 2)
        {
            wkM = "  " + SbHr[1] + "　";
        }
        if (wkL == 1)
        {
            wkM = "   " + SbHr[1] + "　";
        }
        GameObject.Find("GuiSb33").GetComponent<GUIText>().text = wkM;

        // Same pattern for SbDmg1, written to GuiSb42 and GuiSb43.
        wkL = (short)("" + SbDmg1[0]).Length;
        if (wkL == 4)
        {
            wkM = "" + SbDmg1[0] + "　　→";
        }
        if (wkL == 3)
        {
            wkM = " " + SbDmg1[0] + "　　→";
        }
        if (wkL == 2)
        {
            wkM = "  " + SbDmg1[0] + "　　→";
        }
        if (wkL == 1)
        {
            wkM = "   " + SbDmg1[0] + "　　→";
        }
        GameObject.Find("GuiSb42").GetComponent<GUIText>().text = wkM;

        wkL = (short)("" + SbDmg1[1]).Length;
        if (wkL == 4)
        {
            wkM = "" + SbDmg1[1] + "　";
        }
        if (wkL == 3)
        {
            wkM = " " + SbDmg1[1] + "　";
        }
        if (wkL == 2)
        {
            wkM = "  " + SbDmg1[1] + "　";
        }
        if (wkL == 1)
        {
            wkM = "   " + SbDmg1[1] + "　";
        }
        GameObject.Find("GuiSb43").GetComponent<GUIText>().text = wkM;

        // Same pattern for SbDmg2, written to GuiSb52 and GuiSb53.
        wkL = (short)("" + SbDmg2[0]).Length;
        if (wkL == 4)
        {
            wkM = "" + SbDmg2[0] + "　　→";
        }
        if (wkL == 3)
        {
            wkM = " " + SbDmg2[0] + "　　→";
        }
        if (wkL == 2)
        {
            wkM = "  " + SbDmg2[0] + "　　→";
        }
        if (wkL == 1)
        {
            wkM = "   " + SbDmg2[0] + "　　→";
        }
        GameObject.Find("GuiSb52").GetComponent<GUIText>().text = wkM;

        wkL = (short)("" + SbDmg2[1]).Length;
        if (wkL == 4)
        {
            wkM = "" + SbDmg2[1] + "　";
        }
        if (wkL == 3)
        {
            wkM = " " + SbDmg2[1] + "　";
        }
        if (wkL == 2)
        {
            wkM = "  " + SbDmg2[1] + "　";
        }
        if (wkL == 1)
        {
            wkM = "   " + SbDmg2[1] + "　";
        }
        GameObject.Find("GuiSb53").GetComponent<GUIText>().text = wkM;

        // Same pattern for SbAr, written to GuiSb62 and GuiSb63.
        wkL = (short)("" + SbAr[0]).Length;
        if (wkL == 4)
        {
            wkM = "" + SbAr[0] + "　　→";
        }
        if (wkL == 3)
        {
            wkM = " " + SbAr[0] + "　　→";
        }
        if (wkL == 2)
        {
            wkM = "  " + SbAr[0] + "　　→";
        }
        if (wkL == 1)
        {
            wkM = "   " + SbAr[0] + "　　→";
        }
        GameObject.Find("GuiSb62").GetComponent<GUIText>().text = wkM;

        wkL = (short)("" + SbAr[1]).Length;
        if (wkL == 4)
        {
            wkM = "" + SbAr[1] + "　";
        }
        if (wkL == 3)
        {
            wkM = " " + SbAr[1] + "　";
        }
        if (wkL == 2)
        {
            wkM = "  " + SbAr[1] + "　";
        }
        if (wkL == 1)
        {
            wkM = "   " + SbAr[1] + "　";
        }
        GameObject.Find("GuiSb63").GetComponent<GUIText>().text = wkM;

        // Same pattern for SbAv, written to GuiSb72 and GuiSb73.
        wkL = (short)("" + SbAv[0]).Length;
        if (wkL == 4)
        {
            wkM = "" + SbAv[0] + "　　→";
        }
        if (wkL == 3)
        {
            wkM = " " + SbAv[0] + "　　→";
        }
        if (wkL == 2)
        {
            wkM = "  " + SbAv[0] + "　　→";
        }
        if (wkL == 1)
        {
            wkM = "   " + SbAv[0] + "　　→";
        }
        GameObject.Find("GuiSb72").GetComponent<GUIText>().text = wkM;

        wkL = (short)("" + SbAv[1]).Length;
        if (wkL == 4)
        {
            wkM = "" + SbAv[1] + "　";
        }
        if (wkL == 3)
        {
            wkM = " " + SbAv[1] + "　";
        }
        if (wkL == 2)
        {
            wkM = "  " + SbAv[1] + "　";
        }
        if (wkL == 1)
        {
            wkM = "   " + SbAv[1] + "　";
        }
        GameObject.Find("GuiSb73").GetComponent<GUIText>().text = wkM;

        //-----
        GameObject.Find("StaItmSobWK").transform.position = new Vector3(0f, 0f, -160f);
        // The arrow's z is set 10 lower than that of StaItmSobWK, and the arrow is then turned 180
        // degrees about Z.
        GameObject.Find("Arrow").transform.position = new Vector3(0f, -245f, -170f);
        GameObject.Find("Arrow").transform.localRotation = Quaternion.Euler(0f, 0f, 180.0f);

        // Each label is paired with the Gtp..Ic field whose digits match its name; GuiSb0 and the
        // x1 labels get no text in this method but are still placed.
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb0"), Gtp00Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb1"), Gtp01Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb2"), Gtp02Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb3"), Gtp03Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb4"), Gtp04Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb5"), Gtp05Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb6"), Gtp06Ic);

        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb11"), Gtp11Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb12"), Gtp12Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb13"), Gtp13Ic);

        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb21"), Gtp21Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb22"), Gtp22Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb23"), Gtp23Ic);

        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb31"), Gtp31Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb32"), Gtp32Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb33"), Gtp33Ic);

        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb41"), Gtp41Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb42"), Gtp42Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb43"), Gtp43Ic);

        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb51"), Gtp51Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb52"), Gtp52Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb53"), Gtp53Ic);

        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb61"), Gtp61Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb62"), Gtp62Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb63"), Gtp63Ic);

        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb71"), Gtp71Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb72"), Gtp72Ic);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("GuiSb73"), Gtp73Ic);

        // All seven right-hand values are reset to Iro[0] first, so that when a pair is equal no
        // colour from an earlier comparison carries over.
        GameObject.Find("GuiSb13").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
        GameObject.Find("GuiSb23").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
        GameObject.Find("GuiSb33").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
        GameObject.Find("GuiSb43").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
        GameObject.Find("GuiSb53").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
        GameObject.Find("GuiSb63").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
        GameObject.Find("GuiSb73").GetComponent<GUIText>().material.color = (Color)KDB.Iro[0];
        // Iro[3] marks a right-hand value larger than its left-hand value, e.g. 10 → 12.
        if (SbCmb1[0] < SbCmb1[1])
        {
            GameObject.Find("GuiSb13").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];
        }
        if (SbCmb2[0] < SbCmb2[1])
        {
            GameObject.Find("GuiSb23").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];
        }
        if (SbHr[0] < SbHr[1])
        {
            GameObject.Find("GuiSb33").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];
        }
        if (SbDmg1[0] < SbDmg1[1])
        {
            GameObject.Find("GuiSb43").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];
        }
        if (SbDmg2[0] < SbDmg2[1])
        {
            GameObject.Find("GuiSb53").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];
        }
        if (SbAr[0] < SbAr[1])
        {
            GameObject.Find("GuiSb63").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];
        }
        if (SbAv[0] < SbAv[1])
        {
            GameObject.Find("GuiSb73").GetComponent<GUIText>().material.color = (Color)KDB.Iro[3];
        }

        // Iro[5] marks a smaller right-hand value; this test and the previous one cannot both hold
        // for a pair, so each label ends with exactly one of the three colours.
        if (SbCmb1[0] > SbCmb1[1])
        {
            GameObject.Find("GuiSb13").GetComponent<GUIText>().material.color = (Color)KDB.Iro[5];
        }
        if (SbCmb2[0] > SbCmb2[1])
        {
            GameObject.Find("GuiSb23").GetComponent<GUIText>().material.color = (Color)KDB.Iro[5];
        }
        if (SbHr[0] > SbHr[1])
        {
            GameObject.Find("GuiSb33").GetComponent<GUIText>().material.color = (Color)KDB.Iro[5];
        }
        if (SbDmg1[0] > SbDmg1[1])
        {
            GameObject.Find("GuiSb43").GetComponent<GUIText>().material.color = (Color)KDB.Iro[5];
        }
        if (SbDmg2[0] > SbDmg2[1])
        {
            GameObject.Find("GuiSb53").GetComponent<GUIText>().material.color = (Color)KDB.Iro[5];
        }
        if (SbAr[0] > SbAr[1])
        {
            GameObject.Find("GuiSb63").GetComponent<GUIText>().material.color = (Color)KDB.Iro[5];
        }
        if (SbAv[0] > SbAv[1])
        {
            GameObject.Find("GuiSb73").GetComponent<GUIText>().material.color = (Color)KDB.Iro[5];
        }

        // The arrow's layer and the value passed to KeyImageDepth are both 11.
        GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = true;
        GameObject.Find("Arrow").layer = 11;

        CPositionSet.KeyImageDepth(11);

        // ManualSaveSort("2") runs only when wkWatSob and wkSokSob are both zero.
        if (wkWatSob == 0 && wkSokSob == 0)
        {
            CPositionSet.ManualSaveSort("2");
        }

    }
    //**************************************
    void ItemUseSWChk(short uItmID, short uSikSW, short uSobSW)
    {
        short wkID = 0; //装備中アイテムのアクション
        short wkTyou = 0; //装備中アイテムの習得（使用WKよう）
        short wkActCmp = 0; //アクションのnCampSW
        short wkActTown = 0; //アクションのnTownSW
        short wkActS = 0; //装備中アイテムのＳＰ
        short wkActW = 0; //アイテムのアクション

        //-----
        for (short i = 0; i < 8; i++)
        {
            // Every call rebuilds the flags from defaults so that nothing carries over from the
            // previous item: after the next lines, slots 0, 2, 3 and 5 start at 1, and slots 1, 4,
            // 6 and 7 start at 0. Slots 6 and 7 stay 0 on every path through this method.
            wkUseSW[i] = 1;
        }
        wkUseSW[1] = 0;
        wkUseSW[4] = 0; //使用不可
        wkUseSW[6] = 0;
        wkUseSW[7] = 0;

        // When Matagi.ID is 30, slot 0 is turned off and slots 1 and 4 on; slot 2 keeps its
        // default 1, and slot 5 stays 1 unless uSikSW is 1.
        if (UDB.Matagi.ID == 30)
        {
            GameObject.Find("Gui12B").GetComponent<GUIText>().text = "預ける";
            wkUseSW[0] = 0;
            wkUseSW[1] = 1;
            wkUseSW[4] = 1; // SP：０でも使用可能としている
            if (uSikSW == 1)
            {
                wkUseSW[5] = 0;
                // Both bounds are inclusive, so IDs 4000 through 4999 take this branch.
                if (uItmID >= 4000 && uItmID <= 4999)
                {
                    GameObject.Find("Gui15B").GetComponent<GUIText>().text = "格納";
                    wkUseSW[3] = 0;
                }
            }
        }
        else
        {
            if (uSikSW == 0)
            {
                GameObject.Find("Gui17B").GetComponent<GUIText>().text = "全識別";
                //識別可能な者がいるか
                short wkPTID = CDB.CDB50ETC.SW[3];
                // IndexOf returns -1 for an ID that is not present, and the array read on the next
                // line would then throw, so the party ID in SW[3] must exist in PTID.
                short wkPTIDIndex = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, wkPTID);
                short wkNum = CDB.CDB05Syozoku.Tanto2[wkPTIDIndex];
                // A Tanto2 of zero or less leaves slot 5 at its default 1; a positive value is
                // looked up as a PC ID.
                if (wkNum <= 0)
                {
                    wkUseSW[5] = 1;
                }
                else
                {
                    short wkNumIndex = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wkNum);
                    short wkJtyCmb = 0;
                    // Sums Jty01, Jty03 and Jty05 to Jty09, leaving out Jty02 and Jty04; only an
                    // all-zero sum clears slot 5. For example, Jty05 = 1 with the rest 0 gives 1,
                    // and the flag stays on.
                    wkJtyCmb += CDB.CDB01PC.Jty01[wkNumIndex];
                    wkJtyCmb += CDB.CDB01PC.Jty03[wkNumIndex];
                    wkJtyCmb += CDB.CDB01PC.Jty05[wkNumIndex];
                    wkJtyCmb += CDB.CDB01PC.Jty06[wkNumIndex];
                    wkJtyCmb += CDB.CDB01PC.Jty07[wkNumIndex];
                    wkJtyCmb += CDB.CDB01PC.Jty08[wkNumIndex];
                    wkJtyCmb += CDB.CDB01PC.Jty09[wkNumIndex];
                    if (wkJtyCmb == 0)
                    {
                        wkUseSW[5] = 0;
                    }
                }
            }
            else
            {
                // Any uSikSW other than 0 takes this branch, and slot 5 is cleared on it.
                GameObject.Find("Gui16B").GetComponent<GUIText>().text = "名称";
                wkUseSW[5] = 0;

                if (uItmID >= 4000 && uItmID <= 4999)
                {
                    GameObject.Find("Gui15B").GetComponent<GUIText>().text = "格納";
                }
                // This range and the previous one are complementary, so exactly one Gui15B label
                // is written for any ID.
                if (uItmID <= 3999 || uItmID >= 5000)
                {
                    GameObject.Find("Gui15B").GetComponent<GUIText>().text = "ＳＰ";
                }

                // The ID range picks the source table: 0–2999 reads UDB06Buki and 3000–3999 reads
                // UDB07Bougu, both giving an action ID and an SP and clearing slot 0. 4000–4999
                // only clears slot 3, while 6000–6999 reads UDB10Item for an action ID with no SP.
                // IDs from 5000 to 5999 and negative IDs leave wkID at 0, so the action checks
                // below are skipped.
                if (uItmID >= 0 && uItmID <= 2999)
                {
                    wkTyou = (short)System.Array.IndexOf(UDB.UDB06Buki.ID, uItmID);
                    wkID = (short)UDB.UDB06Buki.ActID[wkTyou];
                    wkActS = (short)UDB.UDB06Buki.SP[wkTyou];
                    wkUseSW[0] = 0;
                }
                if (uItmID >= 3000 && uItmID <= 3999)
                {
                    wkTyou = (short)System.Array.IndexOf(UDB.UDB07Bougu.ID, uItmID);
                    wkID = (short)UDB.UDB07Bougu.ActID[wkTyou];
                    wkActS = (short)UDB.UDB07Bougu.SP[wkTyou];
                    wkUseSW[0] = 0;
                }
                if (uItmID >= 4000 && uItmID <= 4999)
                {
                    wkUseSW[3] = 0;
                }
                if (uItmID >= 6000 && uItmID <= 6999)
                {
                    wkTyou = (short)System.Array.IndexOf(UDB.UDB10Item.ID, uItmID);
                    wkID = (short)UDB.UDB10Item.ActID[wkTyou];
                }

                if (wkID > 0)
                {
                    // The action ID must exist in UDB05Action.ID for the same reason as the
                    // lookups above.
                    wkActW = (short)System.Array.IndexOf(UDB.UDB05Action.ID, wkID);
                    wkActCmp = (short)UDB.UDB05Action.inCamp[wkActW];
                    wkActTown = (short)UDB.UDB05Action.inTown[wkActW];
                    //どこでも使えないアクション
                    //DBの現在地早見表からフロアがあるかを判定すればよい
                    short wkX = CDB.CDB50ETC.SW[3];
                    short wkCndIndex = (short)System.Array.IndexOf(CDB.CDB05Syozoku.PTID, wkX);
                    short wkFloorID1 = CDB.CDB05Syozoku.FloorID[wkCndIndex];
                    // Slot 2 is cleared when the party has no floor (FloorID 0 or less) and the
                    // action's inTown is at least 1, or when it has a floor and inCamp is at least
                    // 1. For example, FloorID 0 with inTown 1 turns slot 2 off.
                    if (wkFloorID1 <= 0 && wkActTown >= 1)
                    {
                        wkUseSW[2] = 0;
                    }
                    if (wkFloorID1 >= 1 && wkActCmp >= 1)
                    {
                        wkUseSW[2] = 0;
                    }
                    // A cleared slot 2 is switched back on when the PC named by
                    // Matagi.ItemShort[0] has any non-zero value among Jty01 and Jty05 to Jty09;
                    // unlike the check above, Jty03 is not counted here.
                    if (wkUseSW[2] == 0)
                    {
                        wkX = UDB.Matagi.ItemShort[0];
                        short wkI = (short)System.Array.IndexOf(CDB.CDB01PC.ID, wkX);
                        short wkJtyCmb = 0;
                        wkJtyCmb += CDB.CDB01PC.Jty01[wkI];
                        wkJtyCmb += CDB.CDB01PC.Jty05[wkI];
                        wkJtyCmb += CDB.CDB01PC.Jty06[wkI];
                        wkJtyCmb += CDB.CDB01PC.Jty07[wkI];
                        wkJtyCmb += CDB.CDB01PC.Jty08[wkI];
                        wkJtyCmb += CDB.CDB01PC.Jty09[wkI];
                        if (wkJtyCmb >= 1)
                        {
                            wkUseSW[2] = 1;
                        }
                    }
                }
                // A positive SP, which only the 0–3999 tables supply, clears slot 3; for 6000–6999
                // wkActS stays 0.
                if (wkActS > 0)
                {
                    wkUseSW[3] = 0;
                }
            }
        }
        // Results leave this method only through wkUseSW and the button labels set above.
        return;
    }
    //**************************************
}
