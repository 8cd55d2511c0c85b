/*
 * Reads button layouts from a shared work string, handles a press on one on-screen key, sizes a
 * strip between key rectangles, and switches a set of background objects in and out of a special
 * display state. ButtonSetItiran parses 28 numbers into seven four-value arrays and passes each to
 * the positioning helper. KeySetProc hit-tests the touch or mouse against the Pkey rectangle: a
 * press released within one second returns 8, while holding past one second opens TweetURL.
 * HaikeiDisplay works as a sequence: mode 1 saves camera states and retags, mode 2 moves layers,
 * and mode 3 restores everything from what mode 1 saved.
 */
using System;
using UnityEngine;
public partial class CGuild : MonoBehaviour
{
    private void ButtonSetItiran()
    {
        // wkAreaStr[0] needs at least 28 comma-separated numbers. Fewer items throw
        // IndexOutOfRangeException, text that is not a number makes float.Parse throw
        // FormatException, and any items past the 28th are ignored.
        string[] array = UDB.wkArea.wkAreaStr[0].Split(',');
        // Items are taken four at a time in order: 0–3 fill BLst01, 4–7 fill BLst02, and so on up
        // to 24–27 for BLstRt.
        this.BLst01[0] = float.Parse(array[0]);
        this.BLst01[1] = float.Parse(array[1]);
        this.BLst01[2] = float.Parse(array[2]);
        this.BLst01[3] = float.Parse(array[3]);
        this.BLst02[0] = float.Parse(array[4]);
        this.BLst02[1] = float.Parse(array[5]);
        this.BLst02[2] = float.Parse(array[6]);
        this.BLst02[3] = float.Parse(array[7]);
        this.BLst03[0] = float.Parse(array[8]);
        this.BLst03[1] = float.Parse(array[9]);
        this.BLst03[2] = float.Parse(array[10]);
        this.BLst03[3] = float.Parse(array[11]);
        this.BLst04[0] = float.Parse(array[12]);
        this.BLst04[1] = float.Parse(array[13]);
        this.BLst04[2] = float.Parse(array[14]);
        this.BLst04[3] = float.Parse(array[15]);
        this.BLst05[0] = float.Parse(array[16]);
        this.BLst05[1] = float.Parse(array[17]);
        this.BLst05[2] = float.Parse(array[18]);
        this.BLst05[3] = float.Parse(array[19]);
        this.BLst06[0] = float.Parse(array[20]);
        this.BLst06[1] = float.Parse(array[21]);
        this.BLst06[2] = float.Parse(array[22]);
        this.BLst06[3] = float.Parse(array[23]);
        this.BLstRt[0] = float.Parse(array[24]);
        this.BLstRt[1] = float.Parse(array[25]);
        this.BLstRt[2] = float.Parse(array[26]);
        this.BLstRt[3] = float.Parse(array[27]);
        // The arrays are handed to the positioning helper only after all 28 values have parsed, so
        // a parse failure leaves every array unpositioned.
        CPositionSet.GUIButtonPositionSetting(this.BLst01, 0f);
        CPositionSet.GUIButtonPositionSetting(this.BLst02, 0f);
        CPositionSet.GUIButtonPositionSetting(this.BLst03, 0f);
        CPositionSet.GUIButtonPositionSetting(this.BLst04, 0f);
        CPositionSet.GUIButtonPositionSetting(this.BLst05, 0f);
        CPositionSet.GUIButtonPositionSetting(this.BLst06, 0f);
        CPositionSet.GUIButtonPositionSetting(this.BLstRt, 0f);
        // Work slots 0–3 are all emptied, even though only slot 0 was read here.
        UDB.wkArea.wkAreaStr[0] = string.Empty;
        UDB.wkArea.wkAreaStr[1] = string.Empty;
        UDB.wkArea.wkAreaStr[2] = string.Empty;
        UDB.wkArea.wkAreaStr[3] = string.Empty;
    }
    private short KeySetProc()
    {
        // The result is 8 only for a short press released inside the Pkey rectangle. It is 0
        // otherwise, including on the frame where a long press opens the URL.
        short result = 0;
        if (!this.mouseSW && Input.touchCount > 0)
        {
            // This branch runs only while at least one touch is active, so GetTouch(0) always
            // has a touch to read.
            Vector2 position = Input.GetTouch(0).position;
            // Input y counts up from the bottom of the screen. Flipping it gives y from the top,
            // as Pkey uses: [4] and [5] are left and top, [6] and [7] are width and height, with
            // inclusive edges. With 100, 20, 50, 30 the hit area is x 100–150 and y 20–50.
            position.y = (float)Screen.height - position.y;
            if ((float)KDB.KDB02CtrlBtn.Pkey[4] <= position.x && (float)(KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6]) >= position.x && (float)KDB.KDB02CtrlBtn.Pkey[5] <= position.y && (float)(KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7]) >= position.y)
            {
                if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began)
                {
                    // TwTime holds a deadline one second after the press began; 0 means no press
                    // is being tracked.
                    this.TwTime = Time.time + 1f;
                }
                if (this.TwTime > 0f)
                {
                    if (Input.touchCount > 0)
                    {
                        if (Input.GetTouch(0).phase == TouchPhase.Ended)
                        {
                            // For example, a touch beginning at t=5.0 sets TwTime to 6.0, so a
                            // release at 5.4 returns 8.
                            if (this.TwTime >= Time.time)
                            {
                                CPositionSet.KeyImgDisp(8);
                                this.TwTime = 0f;
                                result = 8;
                            }
                            // Returning here on the release frame skips the long-press check
                            // below.
                            return result;
                        }
                    }
                    // Once the deadline passes while the press is still held, the URL opens and
                    // TwTime returns to 0. The TwTime > 0 test then blocks a second open during
                    // the same hold.
                    if (this.TwTime < Time.time)
                    {
                        Application.OpenURL(UDB.WebAccess.TweetURL);
                        CPositionSet.KeyImgDisp(8);
                        this.TwTime = 0f;
                    }
                }
            }
        }
        // The mouse path repeats the touch logic with button down and up events, but it does not
        // return early on release.
        if (this.mouseSW)
        {
            Vector2 mousePosition = Input.mousePosition;
            mousePosition.y = (float)Screen.height - mousePosition.y;
            if ((float)KDB.KDB02CtrlBtn.Pkey[4] <= mousePosition.x && (float)(KDB.KDB02CtrlBtn.Pkey[4] + KDB.KDB02CtrlBtn.Pkey[6]) >= mousePosition.x && (float)KDB.KDB02CtrlBtn.Pkey[5] <= mousePosition.y && (float)(KDB.KDB02CtrlBtn.Pkey[5] + KDB.KDB02CtrlBtn.Pkey[7]) >= mousePosition.y)
            {
                if (Input.GetMouseButtonDown(0))
                {
                    this.TwTime = Time.time + 1f;
                }
                if (this.TwTime > 0f)
                {
                    if (Input.GetMouseButtonUp(0))
                    {
                        if (this.TwTime >= Time.time)
                        {
                            CPositionSet.KeyImgDisp(8);
                            this.TwTime = 0f;
                            result = 8;
                        }
                    }
                    else if (this.TwTime < Time.time)
                    {
                        Application.OpenURL(UDB.WebAccess.TweetURL);
                        CPositionSet.KeyImgDisp(8);
                        this.TwTime = 0f;
                    }
                }
            }
            // Releasing the button anywhere, even outside the rectangle, stops tracking. The touch
            // path has no matching reset.
            if (!Input.GetMouseButton(0))
            {
                this.TwTime = 0f;
            }
        }
        return result;
    }
    private void ButtonSLDPosSet()
    {
        // SW pairs 1/4, 2/5 and 3/6 choose the two key rectangles that bound the strip. Its left
        // edge is the first key's right edge (x + width), and its width runs to the second key's
        // left edge. For example, Manu[4]=10, Manu[6]=40 and Akey[4]=300 give x=50 and width=250.
        // Any other SW keeps the earlier values in 0–3.
        if (KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4)
        {
            this.CllSLD[0] = (float)(KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6]);
            this.CllSLD[1] = 0f;
            this.CllSLD[2] = (float)KDB.KDB02CtrlBtn.Akey[4] - this.CllSLD[0];
            this.CllSLD[3] = this.BLstRt[5];
        }
        if (KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5)
        {
            this.CllSLD[0] = (float)(KDB.KDB02CtrlBtn.Bkey[4] + KDB.KDB02CtrlBtn.Bkey[6]);
            this.CllSLD[1] = 0f;
            this.CllSLD[2] = (float)KDB.KDB02CtrlBtn.Rkey[4] - this.CllSLD[0];
            this.CllSLD[3] = this.BLstRt[5];
        }
        if (KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6)
        {
            this.CllSLD[0] = (float)(KDB.KDB02CtrlBtn.Manu[4] + KDB.KDB02CtrlBtn.Manu[6]);
            this.CllSLD[1] = 0f;
            this.CllSLD[2] = (float)KDB.KDB02CtrlBtn.Rkey[4] - this.CllSLD[0];
            this.CllSLD[3] = this.BLstRt[5];
        }
        // Slots 4–7 receive a copy of slots 0–3, so both halves hold the same rectangle.
        this.CllSLD[4] = this.CllSLD[0];
        this.CllSLD[5] = this.CllSLD[1];
        this.CllSLD[6] = this.CllSLD[2];
        this.CllSLD[7] = this.CllSLD[3];
    }
    private void HaikeiDisplay(short DispSW)
    {
        // Mode 1 must run before mode 3, because it records in Camera1Sv and Camera2Sv whether
        // each sub camera was on, and mode 3 reads those values. GameObject.Find returns null for
        // a missing name, which makes these lines throw.
        if (DispSW == 1)
        {
            this.Camera1Sv = 0;
            this.Camera2Sv = 0;
            KDB.HikSw = 1;
            if (GameObject.Find("CameraSub").GetComponent<Camera>().enabled)
            {
                this.Camera1Sv = 1;
            }
            if (GameObject.Find("CameraSub1").GetComponent<Camera>().enabled)
            {
                this.Camera2Sv = 1;
            }
            GameObject.Find("CameraSub").GetComponent<Camera>().enabled = false;
            GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = false;
            GameObject.Find("GUIText00").tag = "Ezy Status Line";
            GameObject.Find("GdHaikei").tag = "Ezy Status Line";
            GameObject.Find("GdTlWaku").tag = "Ezy Status Line";
            GameObject.Find("GdMnWaku").tag = "Ezy Status Line";
        }
        if (DispSW == 2)
        {
            // Mode 2 puts the four objects on layer 28 and sets the key image depth to the same
            // value.
            GameObject.Find("GUIText00").layer = 28;
            GameObject.Find("GdHaikei").layer = 28;
            GameObject.Find("GdTlWaku").layer = 28;
            GameObject.Find("GdMnWaku").layer = 28;
            CPositionSet.KeyImageDepth(28);
        }
        if (DispSW == 3)
        {
            // Mode 3 restores each object's tag and layer (layer 8 for GUIText00, 0 for the
            // others) and clears HikSw. It re-enables only the cameras that mode 1 found enabled.
            CPositionSet.ObjFadeOut(1, 255f);
            CPositionSet.KeyImageDepth(0);
            GameObject.Find("GUIText00").tag = "GUI Text Object";
            GameObject.Find("GdHaikei").tag = "Back Image";
            GameObject.Find("GdTlWaku").tag = "Frame";
            GameObject.Find("GdMnWaku").tag = "Frame";
            GameObject.Find("GUIText00").layer = 8;
            GameObject.Find("GdHaikei").layer = 0;
            GameObject.Find("GdTlWaku").layer = 0;
            GameObject.Find("GdMnWaku").layer = 0;
            KDB.HikSw = 0;
            if (this.Camera1Sv == 1)
            {
                GameObject.Find("CameraSub").GetComponent<Camera>().enabled = true;
            }
            if (this.Camera2Sv == 1)
            {
                GameObject.Find("CameraSub1").GetComponent<Camera>().enabled = true;
            }
        }
    }
}
