/*
 * Lays out one page of the settings screen, chosen by OptSW, and shows the saved values on it. The
 * three header labels are placed first on every call. Cases 0 to 3 then place their own buttons
 * and labels, colour the option labels from the saved Sv settings, size any slider bar from its
 * value, move the matching frame object into view and place a cursor. OptSW 4 and 5 share one
 * layout that moves the header labels and fills a message panel with one of two texts. Every
 * object is found by name with GameObject.Find on each call, so each named object must exist in
 * the scene and be active, or the member access that follows throws.
 */
using System;
using UnityEngine;

public partial class CConfig : MonoBehaviour
{
    /// <summary>
    /// Reads the Sv settings and InTabSW but never writes them. The only field it sets outside the
    /// bar arrays is wkBkFlg. An OptSW outside 0 to 5 matches no case, so only the header labels
    /// are placed.
    /// </summary>
    private void ObjSetting(short OptSW)
    {
        // Cursor x for the option-row cursor. Each case overwrites it only when the saved setting
        // matches one of its listed values, so any other value leaves the cursor at x 0.
        float num = 0f;
        // These header placements run before the switch. Case 4/5 then overrides the pixelOffset
        // of the same three labels, so this order must be kept for that override to take effect.
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("G00C00"), this.G0C00Ps);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("G00C01"), this.G0C01Ps);
        CPositionSet.GUItextPositionSetTantai(GameObject.Find("G00C02"), this.G0C02Ps);
        switch (OptSW)
        {
            case 0:
                CPositionSet.GUIButtonPositionSetting(this.B1C01Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B1C02Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B1C03Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B1C04Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B1C05Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B1C06Ps, 0f);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C10"), this.G1C10Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C11"), this.G1C11Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C12"), this.G1C12Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C20"), this.G1C20Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C21"), this.G1C21Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C22"), this.G1C22Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C23"), this.G1C23Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C30"), this.G1C30Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C31"), this.G1C31Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C32"), this.G1C32Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C33"), this.G1C33Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C40"), this.G1C40Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C41"), this.G1C41Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C42"), this.G1C42Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G01C43"), this.G1C43Ps);
                // Index 0 is the bar width (volume times 300) and index 1 is its centre x (half
                // the width minus 70), so the left end stays at x -70. Example: volume 0.5 gives
                // width 150 and centre 5; volume 1.0 gives width 300 and centre 80.
                this.BarBGSize[0] = this.SvVolumeBGM * 300f;
                this.BarBGSize[1] = this.BarBGSize[0] / 2f - 70f;
                this.BarSESize[0] = this.SvVolumeSE * 300f;
                this.BarSESize[1] = this.BarSESize[0] / 2f - 70f;
                // Width goes into the x scale, and the height is fixed at 16. The BGM bar sits on
                // row y 102 and the SE bar on row y 22, matching their frames below.
                GameObject.Find("ConfigBar1").transform.localScale = new Vector3(this.BarBGSize[0], 16f, 1f);
                GameObject.Find("ConfigBar2").transform.localScale = new Vector3(this.BarSESize[0], 16f, 1f);
                GameObject.Find("ConfigBar1").transform.position = new Vector3(this.BarBGSize[1], 102f, -110f);
                GameObject.Find("ConfigBar2").transform.position = new Vector3(this.BarSESize[1], 22f, -110f);
                // Math.Floor truncates rather than rounds, so a volume of 0.456 shows as 45% and
                // 0.999 as 99%.
                GameObject.Find("G01C23").GetComponent<GUIText>().text = Math.Floor((double)(this.SvVolumeBGM * 100f)) + "%";
                GameObject.Find("G01C33").GetComponent<GUIText>().text = Math.Floor((double)(this.SvVolumeSE * 100f)) + "%";
                // Only values 0 and 1 are handled. Each sets the other label of the pair to Iro[4]
                // and picks the cursor x: -15 for 0, 175 for 1.
                if (this.SvSaveAuto == 0)
                {
                    GameObject.Find("G01C12").GetComponent<GUIText>().material.color = KDB.Iro[4];
                    num = -15f;
                }
                if (this.SvSaveAuto == 1)
                {
                    GameObject.Find("G01C11").GetComponent<GUIText>().material.color = KDB.Iro[4];
                    num = 175f;
                }
                // The bar frames are centred at x 80, the same centre a full-width bar of 300 gets
                // from the formula above. The frames sit at z -105, between the page frame at -100
                // and the bars at -110.
                GameObject.Find("ConfigWaku1").transform.position = new Vector3(0f, 0f, -100f);
                GameObject.Find("ConfigBar1Waku").transform.position = new Vector3(80f, 102f, -105f);
                GameObject.Find("ConfigBar2Waku").transform.position = new Vector3(80f, 22f, -105f);
                // InTabSW picks which cursor moves. A value of 0 puts Cursor190 on the option row
                // at the x chosen above; 1 puts Cursor140 over this page's tab at a fixed x. Any
                // other value moves neither.
                if (this.InTabSW == 0)
                {
                    GameObject.Find("Cursor190").transform.position = new Vector3(num, 180f, -110f);
                }
                if (this.InTabSW == 1)
                {
                    GameObject.Find("Cursor140").transform.position = new Vector3(-232f, 292f, -110f);
                }
                // The string from CDBInput.CDBbkInfo must contain a comma, and its first field
                // must parse as a short. Otherwise array[1] is out of range or short.Parse throws,
                // and the rest of this case is skipped.
                string[] array = CDBInput.CDBbkInfo().Split(new char[]
                {
            ','
                });
                // The first field is kept in wkBkFlg for other members of the class. The second
                // field is shown verbatim in label G01C43.
                this.wkBkFlg = short.Parse(array[0]);
                GameObject.Find("G01C43").GetComponent<GUIText>().text = array[1];
                // These three labels always get Iro[4] on this page, whatever the parsed value.
                GameObject.Find("G01C41").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G01C42").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G01C43").GetComponent<GUIText>().material.color = KDB.Iro[4];
                break;
            case 1:
                CPositionSet.GUIButtonPositionSetting(this.B2C11Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B2C12Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B2C13Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B2C14Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B2C15Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B2C21Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B2C31Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B2C32Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B2C41Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B2C42Ps, 0f);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C10"), this.G2C10Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C11"), this.G2C11Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C12"), this.G2C12Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C13"), this.G2C13Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C14"), this.G2C14Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C15"), this.G2C15Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C20"), this.G2C20Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C21"), this.G2C21Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C22"), this.G2C22Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C23"), this.G2C23Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C30"), this.G2C30Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C31"), this.G2C31Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C32"), this.G2C32Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C40"), this.G2C40Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C41"), this.G2C41Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G02C42"), this.G2C42Ps);
                // The slider width equals SvBtlResPonse directly, and its centre is width/2 - 70
                // as for the volume bars. Example: 300 gives width 300 and centre 80, so it fills
                // the frame placed at x 80.
                this.BarBtSize[0] = (float)this.SvBtlResPonse;
                this.BarBtSize[1] = this.BarBtSize[0] / 2f - 70f;
                GameObject.Find("ConfigBar1").transform.localScale = new Vector3(this.BarBtSize[0], 16f, 1f);
                GameObject.Find("ConfigBar1").transform.position = new Vector3(this.BarBtSize[1], 82f, -110f);
                // All selectable labels on this page are first set to Iro[4]. The checks below
                // then give Iro[0] to the one label per group that matches the saved value, so
                // exactly one label per group is marked when the value is known.
                GameObject.Find("G02C11").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G02C12").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G02C13").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G02C14").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G02C15").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G02C31").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G02C32").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G02C41").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G02C42").GetComponent<GUIText>().material.color = KDB.Iro[4];
                // 301 shows a fixed text instead of a number. Values up to 300 show "Wait:"
                // followed by the value, e.g. "Wait:120".
                if (this.SvBtlResPonse == 301)
                {
                    GameObject.Find("G02C23").GetComponent<GUIText>().text = "入力待ち";
                }
                if (this.SvBtlResPonse <= 300)
                {
                    GameObject.Find("G02C23").GetComponent<GUIText>().text = "Wait:" + this.SvBtlResPonse;
                }
                // Five allowed key-response values map to labels G02C11 to G02C15 and to cursor x
                // values spaced 80 apart: 80→-60, 60→20, 40→100, 20→180, 10→260. Any other value
                // marks no label and leaves the cursor at x 0.
                if (this.SvKeyResponse == 80)
                {
                    GameObject.Find("G02C11").GetComponent<GUIText>().material.color = KDB.Iro[0];
                    num = -60f;
                }
                if (this.SvKeyResponse == 60)
                {
                    GameObject.Find("G02C12").GetComponent<GUIText>().material.color = KDB.Iro[0];
                    num = 20f;
                }
                if (this.SvKeyResponse == 40)
                {
                    GameObject.Find("G02C13").GetComponent<GUIText>().material.color = KDB.Iro[0];
                    num = 100f;
                }
                if (this.SvKeyResponse == 20)
                {
                    GameObject.Find("G02C14").GetComponent<GUIText>().material.color = KDB.Iro[0];
                    num = 180f;
                }
                if (this.SvKeyResponse == 10)
                {
                    GameObject.Find("G02C15").GetComponent<GUIText>().material.color = KDB.Iro[0];
                    num = 260f;
                }
                // Binary settings: value 0 marks the first label of the pair and 1 marks the
                // second. Any other value leaves both at Iro[4].
                if (this.SvBbuttonRun == 0)
                {
                    GameObject.Find("G02C31").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvBbuttonRun == 1)
                {
                    GameObject.Find("G02C32").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvKeyImgFlSW == 0)
                {
                    GameObject.Find("G02C41").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvKeyImgFlSW == 1)
                {
                    GameObject.Find("G02C42").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                // On this page the single slider uses row y 82, so ConfigBar1 and its frame are
                // moved to that row, not the y 102 used on page 0.
                GameObject.Find("ConfigWaku2").transform.position = new Vector3(0f, 0f, -100f);
                GameObject.Find("ConfigBar1Waku").transform.position = new Vector3(80f, 82f, -105f);
                if (this.InTabSW == 0)
                {
                    GameObject.Find("Cursor080").transform.position = new Vector3(num, 180f, -110f);
                }
                if (this.InTabSW == 1)
                {
                    // The tab cursor x differs per page (-232, -84, 66, 214 for pages 0 to 3),
                    // about 150 apart. Each page must keep its own value here to point at its tab.
                    GameObject.Find("Cursor140").transform.position = new Vector3(-84f, 292f, -110f);
                }
                break;
            case 2:
                CPositionSet.GUIButtonPositionSetting(this.B3C11Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B3C12Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B3C21Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B3C22Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B3C23Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B3C24Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B3C25Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B3C31Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B3C32Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B3C33Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B3C34Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B3C35Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B3C41Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B3C42Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B3C51Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B3C52Ps, 0f);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C10"), this.G3C10Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C11"), this.G3C11Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C12"), this.G3C12Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C20"), this.G3C20Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C21"), this.G3C21Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C22"), this.G3C22Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C23"), this.G3C23Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C24"), this.G3C24Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C25"), this.G3C25Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C30"), this.G3C30Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C31"), this.G3C31Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C32"), this.G3C32Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C33"), this.G3C33Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C34"), this.G3C34Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C35"), this.G3C35Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C40"), this.G3C40Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C41"), this.G3C41Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C42"), this.G3C42Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C50"), this.G3C50Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C51"), this.G3C51Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G03C52"), this.G3C52Ps);
                // Reset pass: every selectable label on page 2 goes to Iro[4] before the matching
                // one per group is set to Iro[0] below.
                GameObject.Find("G03C11").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G03C12").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G03C21").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G03C22").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G03C23").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G03C24").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G03C25").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G03C31").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G03C32").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G03C33").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G03C34").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G03C35").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G03C41").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G03C42").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G03C51").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G03C52").GetComponent<GUIText>().material.color = KDB.Iro[4];
                // Wireframe choice 0 or 1 also sets the cursor x to -5 or 185. The same pair of x
                // values is used by page 3.
                if (this.SvWireFrameSW == 0)
                {
                    GameObject.Find("G03C11").GetComponent<GUIText>().material.color = KDB.Iro[0];
                    num = -5f;
                }
                if (this.SvWireFrameSW == 1)
                {
                    GameObject.Find("G03C12").GetComponent<GUIText>().material.color = KDB.Iro[0];
                    num = 185f;
                }
                if (this.SvDgnSikaiSW == 0)
                {
                    GameObject.Find("G03C41").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvDgnSikaiSW == 1)
                {
                    GameObject.Find("G03C42").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvDgnSpecSW == 0)
                {
                    GameObject.Find("G03C51").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvDgnSpecSW == 1)
                {
                    GameObject.Find("G03C52").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                // Movement setting values 1, 2, 4, 5 and 10 map in order to G03C21 to G03C25. A
                // value such as 3 marks none of them.
                if (this.SvDgnMoveSW == 1)
                {
                    GameObject.Find("G03C21").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvDgnMoveSW == 2)
                {
                    GameObject.Find("G03C22").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvDgnMoveSW == 4)
                {
                    GameObject.Find("G03C23").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvDgnMoveSW == 5)
                {
                    GameObject.Find("G03C24").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvDgnMoveSW == 10)
                {
                    GameObject.Find("G03C25").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                // Same 1, 2, 4, 5, 10 mapping as the movement setting, applied to G03C31 to
                // G03C35.
                if (this.SvDgnSenkSW == 1)
                {
                    GameObject.Find("G03C31").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvDgnSenkSW == 2)
                {
                    GameObject.Find("G03C32").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvDgnSenkSW == 4)
                {
                    GameObject.Find("G03C33").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvDgnSenkSW == 5)
                {
                    GameObject.Find("G03C34").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvDgnSenkSW == 10)
                {
                    GameObject.Find("G03C35").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                GameObject.Find("ConfigWaku3").transform.position = new Vector3(0f, 0f, -100f);
                if (this.InTabSW == 0)
                {
                    GameObject.Find("Cursor190").transform.position = new Vector3(num, 180f, -110f);
                }
                if (this.InTabSW == 1)
                {
                    GameObject.Find("Cursor140").transform.position = new Vector3(66f, 292f, -110f);
                }
                break;
            case 3:
                CPositionSet.GUIButtonPositionSetting(this.B4C11Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B4C12Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B4C21Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B4C22Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B4C31Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B4C32Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B4C41Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B4C51Ps, 0f);
                CPositionSet.GUIButtonPositionSetting(this.B4C52Ps, 0f);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C10"), this.G4C10Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C11"), this.G4C11Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C12"), this.G4C12Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C20"), this.G4C20Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C21"), this.G4C21Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C22"), this.G4C22Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C30"), this.G4C30Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C31"), this.G4C31Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C32"), this.G4C32Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C40"), this.G4C40Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C41"), this.G4C41Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C50"), this.G4C50Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C51"), this.G4C51Ps);
                CPositionSet.GUItextPositionSetTantai(GameObject.Find("G04C52"), this.G4C52Ps);
                GameObject.Find("G04C11").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G04C12").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G04C21").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G04C22").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G04C31").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G04C32").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G04C51").GetComponent<GUIText>().material.color = KDB.Iro[4];
                GameObject.Find("G04C52").GetComponent<GUIText>().material.color = KDB.Iro[4];
                // In FreeMode both labels of this pair get their text replaced with a fixed
                // placeholder. Their colours are still set by the reset pass above.
                if (UDB.FreeMode)
                {
                    GameObject.Find("G04C51").GetComponent<GUIText>().text = "【────】";
                }
                if (UDB.FreeMode)
                {
                    GameObject.Find("G04C52").GetComponent<GUIText>().text = "【────】";
                }
                if (this.SvDayStepSW == 0)
                {
                    GameObject.Find("G04C11").GetComponent<GUIText>().material.color = KDB.Iro[0];
                    num = -5f;
                }
                if (this.SvDayStepSW == 1)
                {
                    GameObject.Find("G04C12").GetComponent<GUIText>().material.color = KDB.Iro[0];
                    num = 185f;
                }
                if (this.SvSozaiAuto == 0)
                {
                    GameObject.Find("G04C21").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvSozaiAuto == 1)
                {
                    GameObject.Find("G04C22").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                // The mapping is reversed here compared with the other pairs: value 1 marks the
                // first label G04C31, and 0 marks the second G04C32.
                if (this.SvKDBRateSW == 1)
                {
                    GameObject.Find("G04C31").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                if (this.SvKDBRateSW == 0)
                {
                    GameObject.Find("G04C32").GetComponent<GUIText>().material.color = KDB.Iro[0];
                }
                GameObject.Find("ConfigWaku4").transform.position = new Vector3(0f, 0f, -100f);
                if (this.InTabSW == 0)
                {
                    GameObject.Find("Cursor190").transform.position = new Vector3(num, 180f, -110f);
                }
                if (this.InTabSW == 1)
                {
                    GameObject.Find("Cursor140").transform.position = new Vector3(214f, 292f, -100f);
                }
                break;
            case 4:
            // Pages 4 and 5 share one block. OptSW only changes the texts, and page 5 also moves
            // the NameCube.
            case 5:
                {
                    // Built up line by line, then assigned once to G05C10. It starts empty on each
                    // call, so text from an earlier call never carries over.
                    string text = string.Empty;
                    CPositionSet.GUIButtonPositionSetting(this.B5C21Ps, 0f);
                    CPositionSet.GUIButtonPositionSetting(this.B5C22Ps, 0f);
                    CPositionSet.GUIButtonPositionSetting(this.BPnm1p, 0f);
                    CPositionSet.GUItextPositionSetTantai(GameObject.Find("G05C10"), this.G5C10Ps);
                    CPositionSet.GUItextPositionSetTantai(GameObject.Find("G05C20"), this.G5C20Ps);
                    CPositionSet.GUItextPositionSetTantai(GameObject.Find("G05C21"), this.G5C21Ps);
                    CPositionSet.GUItextPositionSetTantai(GameObject.Find("G05C22"), this.G5C22Ps);
                    // Moves the three header labels to a fixed pixel offset of (-99, -99),
                    // overriding the placement done at the top of the method.
                    GameObject.Find("G00C00").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
                    GameObject.Find("G00C01").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
                    GameObject.Find("G00C02").GetComponent<GUIText>().pixelOffset = new Vector2(-99f, -99f);
                    // This layout reuses the page-3 frame object and parks Cursor190 at a fixed
                    // point, not at a per-setting x.
                    GameObject.Find("ConfigWaku4").transform.position = new Vector3(0f, 0f, -100f);
                    GameObject.Find("Cursor190").transform.position = new Vector3(185f, -260f, -110f);
                    if (OptSW == 4)
                    {
                        // In C#, string + char appends the character, so each '\n' ends a line of
                        // the panel text.
                        text = text + "【端末移動の為にデータをサーバーに送信します】" + '\n' + '\n';
                        text = text + "送信したデータは２４時間後にクリアされますので" + '\n';
                        text = text + "お早めにデータ受信を行ってください。" + '\n';
                        text = text + "データ送信が正常終了するとパスワードが表示され" + '\n';
                        text = text + "ます。表示されたパスワードをメモしてください。" + '\n';
                        // The trailing string.Empty + '\n' pieces add three empty lines after the
                        // last text line.
                        text = text + "データを受信する際に必要となります。" + '\n' + string.Empty + '\n' + string.Empty + '\n' + string.Empty + '\n';
                        GameObject.Find("G05C10").GetComponent<GUIText>().text = text;
                        GameObject.Find("G05C20").GetComponent<GUIText>().text = "＊データ送信";
                        GameObject.Find("G05C21").GetComponent<GUIText>().text = "【送信する】";
                        GameObject.Find("G05C22").GetComponent<GUIText>().text = "【ひとつ戻る】";
                    }
                    else
                    {
                        text = text + "【端末移動後にデータをサーバーから受信します】" + '\n' + '\n';
                        text = text + "事前にデータを送信する必要があります。送信した" + '\n';
                        text = text + "データは送信から２４時間後にクリアされますので" + '\n';
                        text = text + "お早めに受信を行ってください。" + '\n' + '\n';
                        text = text + "送信時に表示されたパスワードを下枠に入力した後" + '\n';
                        text = text + "で「受信する」を選んでください。" + '\n' + '\n';
                        text = text + "［※注意］受信は３回までしかできません。" + '\n';
                        text = text + "　　　　　処理中は休止状態にしないでください。" + '\n';
                        GameObject.Find("G05C10").GetComponent<GUIText>().text = text;
                        GameObject.Find("G05C20").GetComponent<GUIText>().text = "＊データ受信";
                        GameObject.Find("G05C21").GetComponent<GUIText>().text = "【受信する】";
                        GameObject.Find("G05C22").GetComponent<GUIText>().text = "【ひとつ戻る】";
                        // Only page 5 brings NameCube to y -118. Page 4 does not move it, so
                        // NameCube keeps whatever position it already had.
                        GameObject.Find("NameCube").transform.position = new Vector3(0f, -118f, -110f);
                    }
                    break;
                }
        }
    }

    public bool wkBlating;

    public short wkBkLevel;

    public string wkBkDate;

    public int wkBkSteps;

    public float wkBkAlpha;

    public short wkBkAlPls;

    public float gyWidth;

    public float gyHeight;

    public float gyWindowScle;

    public float SvDgnLineSpan;

    public float SvDgnLineLine;

    public float SvDgnLineMove;

    public short gyDispKlnSW;

    public int kbCsIdx;

    public int YlCsIdx;

    public int TmCsIdx;

    public int ClCsIdx;

    public Vector3 NmCsPos;

    public bool Defalting;

    /// <summary>
    /// Created with two elements, both 0 until assigned.
    /// </summary>
    public float[] BarDgSize = new float[2];

    public float[] ScrPhaze = new float[3];

    public float ScrSpeed;

    public float ScrSide;

    /// <summary>
    /// Each of these arrays holds four slots, all null until something assigns the GameObjects.
    /// </summary>
    public GameObject[] Waku_Skill = new GameObject[4];

    public GameObject[] Waku_Skij = new GameObject[4];

    public GameObject obj_KeyBoard;

    /// <summary>
    /// Starts as true for every new instance, unlike the other bool fields here, which default to
    /// false.
    /// </summary>
    public bool TitleViewBoot = true;

    public float DgSpeedAlpha;

    public GameObject objKeyBoard2;
}
