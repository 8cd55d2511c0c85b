/*
 * Shows and hides an on-screen number pad for gold amounts. SujiBanObjSet brings the pad, its
 * input line and its cursor into view on layer 9. It fills a header with either a storage-balance
 * line or a blessing message, followed by the character's carried money. It also labels the input
 * line as deposit, withdrawal or offering and places fifteen key labels. SujiBanInpKinDisp
 * rewrites the input line with a new amount, and SujiBanEraser moves everything back out of view.
 * SujiBanButtonPos writes the fifteen key rectangles into UDB.wkArea.wkAreaStr[0] for other code
 * to read.
 */
using UnityEngine;
using System;

public class CSujiBan : MonoBehaviour {
    /// <summary>
    /// Screen positions passed to CPositionSet for the header text (SjBMd) and the input-amount
    /// line (SjBIn).
    /// </summary>
    private Vector2 GSsjMd = new Vector2(480f, 545f);
    private Vector2 GSsjIn = new Vector2(480f, 470f);
    /// <summary>
    /// Label positions for keys SjB00 to SjB14, on a grid with x of 340, 480 or 620 and y stepping
    /// by 80 from 65 to 385; 00, 13 and 14 share the top row.
    /// </summary>
    private Vector2 GSsj00 = new Vector2(340f, 65f);
    private Vector2 GSsj01 = new Vector2(340f, 145f);
    private Vector2 GSsj02 = new Vector2(480f, 145f);
    private Vector2 GSsj03 = new Vector2(620f, 145f);
    private Vector2 GSsj04 = new Vector2(340f, 225f);
    private Vector2 GSsj05 = new Vector2(480f, 225f);
    private Vector2 GSsj06 = new Vector2(620f, 225f);
    private Vector2 GSsj07 = new Vector2(340f, 305f);
    private Vector2 GSsj08 = new Vector2(480f, 305f);
    private Vector2 GSsj09 = new Vector2(620f, 305f);
    private Vector2 GSsj10 = new Vector2(340f, 385f);
    private Vector2 GSsj11 = new Vector2(480f, 385f);
    private Vector2 GSsj12 = new Vector2(620f, 385f);
    private Vector2 GSsj13 = new Vector2(480f, 65f);
    private Vector2 GSsj14 = new Vector2(620f, 65f);

    /// <summary>
    /// Key rectangles as {x, y, width, height}, one per GSsj label of the same number: x is the
    /// label x minus 70 (half the 140 width) and y is 600 minus the label y. For example, GSsj05
    /// (480, 225) gives BSsj05 {410, 375}.
    /// </summary>
    private float[] BSsj00 = { 270f, 535f, 140f, 80f };
    private float[] BSsj01 = { 270f, 455f, 140f, 80f };
    private float[] BSsj02 = { 410f, 455f, 140f, 80f };
    private float[] BSsj03 = { 550f, 455f, 140f, 80f };
    private float[] BSsj04 = { 270f, 375f, 140f, 80f };
    private float[] BSsj05 = { 410f, 375f, 140f, 80f };
    private float[] BSsj06 = { 550f, 375f, 140f, 80f };
    private float[] BSsj07 = { 270f, 295f, 140f, 80f };
    private float[] BSsj08 = { 410f, 295f, 140f, 80f };
    private float[] BSsj09 = { 550f, 295f, 140f, 80f };
    private float[] BSsj10 = { 270f, 215f, 140f, 80f };
    private float[] BSsj11 = { 410f, 215f, 140f, 80f };
    private float[] BSsj12 = { 550f, 215f, 140f, 80f };
    private float[] BSsj13 = { 410f, 535f, 140f, 80f };
    private float[] BSsj14 = { 550f, 535f, 140f, 80f };

    // 数値盤管理
    //======================================================================
    //------------------------------------------------------
    //　数値盤フィールド処理
    //------------------------------------------------------
    private void SujiBanObjSet(string optStr)
    {
        // optStr is "MD,ID,IN": MD picks the header layout, ID the character and IN the input
        // label. tmp is then reused to hold the two header lines, and a missing or non-numeric
        // field throws here.
        string[] tmp = optStr.Split(',');
        Int16 MD = Int16.Parse(tmp[0]);
        Int16 IN = Int16.Parse(tmp[2]);
        Int16 ID = Int16.Parse(tmp[1]);
        // ID must exist in CDB01PC.ID, because IndexOf returns -1 otherwise and the Name lookup
        // below throws.
        Int16 id1 = (Int16)System.Array.IndexOf(CDB.CDB01PC.ID, ID);
        Int16 int0 = (Int16)CDB.CDB01PC.Name[id1].Length;
        // Only field 2 (carried money) of HaveItem2's result is used below; field 0 is overwritten
        // with the storage balance.
        string[] strID1 = CKansu.HaveItem2(ID, 2).Split(',');
        string strMS = "　＊貴方に祝福がありますように＊" + '\n';

        // Layer 9 and forward z positions bring the pad into view; SujiBanEraser returns them to
        // layer 0 and z 100.
        GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
        GameObject.Find("Cursor140").layer = 9;
        GameObject.Find("SujiBan").layer = 9;
        GameObject.Find("SujiBanInp").layer = 9;
        GameObject.Find("Cursor140").transform.position = new Vector3(-140, -175, -150);
        GameObject.Find("SujiBan").transform.position = new Vector3(0, -55, -145);
        GameObject.Find("SujiBanInp").transform.position = new Vector3(0, 150, -146);

        // The storage balance is right-aligned to eight characters before the Ｇ suffix: sGP 1500
        // has length 4, gets four spaces and becomes "    1500Ｇ". Every padded result is nine
        // characters long, so no later check in this chain matches again. A balance longer than
        // eight digits keeps its bare digits with no Ｇ.
        strID1[0] = string.Empty + CDB.CDB12Souko.sGP;
        if (strID1[0].Length == 8) { strID1[0] = string.Empty + CDB.CDB12Souko.sGP + "Ｇ"; }
        if (strID1[0].Length == 7) { strID1[0] = " " + CDB.CDB12Souko.sGP + "Ｇ"; }
        if (strID1[0].Length == 6) { strID1[0] = "  " + CDB.CDB12Souko.sGP + "Ｇ"; }
        if (strID1[0].Length == 5) { strID1[0] = "   " + CDB.CDB12Souko.sGP + "Ｇ"; }
        if (strID1[0].Length == 4) { strID1[0] = "    " + CDB.CDB12Souko.sGP + "Ｇ"; }
        if (strID1[0].Length == 3) { strID1[0] = "     " + CDB.CDB12Souko.sGP + "Ｇ"; }
        if (strID1[0].Length == 2) { strID1[0] = "      " + CDB.CDB12Souko.sGP + "Ｇ"; }
        if (strID1[0].Length == 1) { strID1[0] = "       " + CDB.CDB12Souko.sGP + "Ｇ"; }
        // Full-width spaces make both header labels the same width before the colon, max(10, name
        // length + 4). A three-character name gets three spaces after の所持金 (3+4+3=10) to match the
        // ten-character storage label. An eight-character name instead pads the storage label by
        // two. At exactly six, both the <=6 and >=6 branches run, one for each line.
        if (int0 == 8) { tmp[0] = "倉庫に預けている金額　　：　" + strID1[0] + '\n'; }
        if (int0 == 7) { tmp[0] = "倉庫に預けている金額　：　" + strID1[0] + '\n'; }
        if (int0 <= 6) { tmp[0] = "倉庫に預けている金額：　" + strID1[0] + '\n'; }
        if (int0 >= 6) { tmp[1] = CDB.CDB01PC.Name[id1] + "の所持金：　" + strID1[2]; }
        if (int0 == 5) { tmp[1] = CDB.CDB01PC.Name[id1] + "の所持金　：　" + strID1[2]; }
        if (int0 == 4) { tmp[1] = CDB.CDB01PC.Name[id1] + "の所持金　　：　" + strID1[2]; }
        if (int0 == 3) { tmp[1] = CDB.CDB01PC.Name[id1] + "の所持金　　　：　" + strID1[2]; }
        if (int0 == 2) { tmp[1] = CDB.CDB01PC.Name[id1] + "の所持金　　　　：　" + strID1[2]; }
        if (int0 == 1) { tmp[1] = CDB.CDB01PC.Name[id1] + "の所持金　　　　　：　" + strID1[2]; }
        // MD 1 shows the storage line over the carried money with the SoukoWaku1 frame. MD 2 shows
        // the blessing message over the carried money with the SujiBanWaku frame.
        if (MD == 1) { GameObject.Find("SjBMd").GetComponent<GUIText>().text = tmp[0] + tmp[1]; }
        if (MD == 2) { GameObject.Find("SjBMd").GetComponent<GUIText>().text = strMS + tmp[1]; }
        // The input line starts at zero, padded the same way SujiBanInpKinDisp pads later amounts.
        if (IN == 1) { GameObject.Find("SjBIn").GetComponent<GUIText>().text = "預け入れ金：　       0Ｇ"; }
        if (IN == 2) { GameObject.Find("SjBIn").GetComponent<GUIText>().text = "引き出し金：　       0Ｇ"; }
        if (IN == 3) { GameObject.Find("SjBIn").GetComponent<GUIText>().text = "　御布施　：　       0Ｇ"; }
        if (MD == 1) { GameObject.Find("SoukoWaku1").layer = 9; GameObject.Find("SoukoWaku1").transform.position = new Vector3(0, -15, -110); }
        if (MD == 2) { GameObject.Find("SujiBanWaku").layer = 9; GameObject.Find("SujiBanWaku").transform.position = new Vector3(0, -15, -110); }
        // Labels are placed last, after their text and the frames are set.
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjBMd"), GSsjMd);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjBIn"), GSsjIn);

        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB00"), GSsj00);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB01"), GSsj01);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB02"), GSsj02);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB03"), GSsj03);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB04"), GSsj04);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB05"), GSsj05);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB06"), GSsj06);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB07"), GSsj07);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB08"), GSsj08);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB09"), GSsj09);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB10"), GSsj10);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB11"), GSsj11);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB12"), GSsj12);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB13"), GSsj13);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("SjB14"), GSsj14);
    }
    /// <summary>
    /// Redraws the input line from "amount,IN", where IN picks the same deposit, withdrawal or
    /// offering label as in SujiBanObjSet. The amount's digits are right-aligned to eight
    /// characters: "250" has length 3 and becomes "     250Ｇ". An amount longer than eight
    /// characters is shown bare, with no Ｇ.
    /// </summary>
    private void SujiBanInpKinDisp(string optStr)
    {
        string[] tmp = optStr.Split(',');
        Int16 ID2 = (Int16)tmp[0].Length;
        Int16 IN = Int16.Parse(tmp[1]);

        if (ID2 == 8) { tmp[0] = string.Empty + tmp[0] + "Ｇ"; }
        if (ID2 == 7) { tmp[0] = " " + tmp[0] + "Ｇ"; }
        if (ID2 == 6) { tmp[0] = "  " + tmp[0] + "Ｇ"; }
        if (ID2 == 5) { tmp[0] = "   " + tmp[0] + "Ｇ"; }
        if (ID2 == 4) { tmp[0] = "    " + tmp[0] + "Ｇ"; }
        if (ID2 == 3) { tmp[0] = "     " + tmp[0] + "Ｇ"; }
        if (ID2 == 2) { tmp[0] = "      " + tmp[0] + "Ｇ"; }
        if (ID2 == 1) { tmp[0] = "       " + tmp[0] + "Ｇ"; }
        // An empty amount shows as zero instead of a blank.
        if (ID2 == 0) { tmp[0] = "       0Ｇ"; }
        if (IN == 1) { GameObject.Find("SjBIn").GetComponent<GUIText>().text = "預け入れ金：　" + tmp[0]; }
        if (IN == 2) { GameObject.Find("SjBIn").GetComponent<GUIText>().text = "引き出し金：　" + tmp[0]; }
        if (IN == 3) { GameObject.Find("SjBIn").GetComponent<GUIText>().text = "　御布施　：　" + tmp[0]; }
    }
    /// <summary>
    /// Hides the pad by moving its objects to layer 0 and z 100, and pushes every label to pixel
    /// offset (-99, -99). The label text is left in place, so SujiBanObjSet must run again before
    /// the pad is shown.
    /// </summary>
    private void SujiBanEraser()
    {
        GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
        GameObject.Find("Cursor140").layer = 0;
        GameObject.Find("SujiBan").layer = 0;
        GameObject.Find("SujiBanInp").layer = 0;
        GameObject.Find("Cursor140").transform.position = new Vector3(-140, -175, 100);
        GameObject.Find("SujiBan").transform.position = new Vector3(0, -55, 100);
        GameObject.Find("SujiBanInp").transform.position = new Vector3(0, 150, 100);
        GameObject.Find("SjBMd").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjBIn").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjB00").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjB01").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjB02").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjB03").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjB04").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjB05").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjB06").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjB07").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjB08").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjB09").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjB10").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjB11").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjB12").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjB13").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
        GameObject.Find("SjB14").GetComponent<GUIText>().pixelOffset = new Vector2(-99, -99);
    }

    //----------------------------------
    // 数値盤ボタンの座標値
    //----------------------------------
    private void SujiBanButtonPos()
    {
        //wkAreaStr[0] -> Ax,Ay,Aw,Ah,Bx,By,Bw,Bh,…
        string wkStr2 = string.Empty;
        // Writes the fifteen rectangles in key order 00 to 14 as Ax,Ay,Aw,Ah,Bx,…, each value
        // followed by a comma, so the string ends with a trailing comma and splits into 61 fields,
        // the last one empty.
        wkStr2 = wkStr2 + BSsj00[0] + "," + BSsj00[1] + "," + BSsj00[2] + "," + BSsj00[3] + ",";
        wkStr2 = wkStr2 + BSsj01[0] + "," + BSsj01[1] + "," + BSsj01[2] + "," + BSsj01[3] + ",";
        wkStr2 = wkStr2 + BSsj02[0] + "," + BSsj02[1] + "," + BSsj02[2] + "," + BSsj02[3] + ",";
        wkStr2 = wkStr2 + BSsj03[0] + "," + BSsj03[1] + "," + BSsj03[2] + "," + BSsj03[3] + ",";
        wkStr2 = wkStr2 + BSsj04[0] + "," + BSsj04[1] + "," + BSsj04[2] + "," + BSsj04[3] + ",";
        wkStr2 = wkStr2 + BSsj05[0] + "," + BSsj05[1] + "," + BSsj05[2] + "," + BSsj05[3] + ",";
        wkStr2 = wkStr2 + BSsj06[0] + "," + BSsj06[1] + "," + BSsj06[2] + "," + BSsj06[3] + ",";
        wkStr2 = wkStr2 + BSsj07[0] + "," + BSsj07[1] + "," + BSsj07[2] + "," + BSsj07[3] + ",";
        wkStr2 = wkStr2 + BSsj08[0] + "," + BSsj08[1] + "," + BSsj08[2] + "," + BSsj08[3] + ",";
        wkStr2 = wkStr2 + BSsj09[0] + "," + BSsj09[1] + "," + BSsj09[2] + "," + BSsj09[3] + ",";
        wkStr2 = wkStr2 + BSsj10[0] + "," + BSsj10[1] + "," + BSsj10[2] + "," + BSsj10[3] + ",";
        wkStr2 = wkStr2 + BSsj11[0] + "," + BSsj11[1] + "," + BSsj11[2] + "," + BSsj11[3] + ",";
        wkStr2 = wkStr2 + BSsj12[0] + "," + BSsj12[1] + "," + BSsj12[2] + "," + BSsj12[3] + ",";
        wkStr2 = wkStr2 + BSsj13[0] + "," + BSsj13[1] + "," + BSsj13[2] + "," + BSsj13[3] + ",";
        wkStr2 = wkStr2 + BSsj14[0] + "," + BSsj14[1] + "," + BSsj14[2] + "," + BSsj14[3] + ",";
        // Overwrites slot 0 of the shared work area, replacing whatever another caller stored
        // there.
        UDB.wkArea.wkAreaStr[0] = wkStr2;
    }
    //======================================================================
}
