/*
 * Adapts the game's screen layout to the current display and reads gamepad input, with all shared
 * state kept in the static KDB, CDB and UDB data. Layout positions are given in a reference space:
 * x minus 160 and y are multiplied by screen height / 640, and x is then shifted by half of (width
 * − height). The text, button and font-size helpers all use that mapping. KeyImagePositionSetting
 * classifies the aspect ratio, copies the matching key layout from the KDB tables, and sets the
 * width that GUIButtonPositionSettingKeyImage centres on, so it has to run before that method. The
 * rest steps colour counters held in KDB to blink or fade materials, and handles the save path,
 * auto-saving, running sort passes and clearing UDB.Matagi.
 */
using UnityEngine;

/// <summary>
/// Every member is static, so the methods are called on the class and no instance state is
/// involved.
/// </summary>
public class CPositionSet : MonoBehaviour {
    public static Vector3 KeyPos;
    /// <summary>
    /// Returns one input code per call: 3 or 4 for negative or positive horizontal stick, 2 or 1
    /// for negative or positive vertical, 5, 6, 10, 8 and 9 for joystick buttons 1, 0, 2, 6 and 7,
    /// −3 and −4 for buttons 4 and 5, and 0 when nothing qualifies. A direction that fires loads
    /// the KDB.LDBData10 counter with a wait, and directions are ignored until that counter has
    /// counted back down. Button checks do not use the counter.
    /// </summary>
    public static short GamePadRtn(int optSW) {
        float LX = 0.0f;
        float LY = 0.0f;
        short Ans = 0;
        // The repeat wait is half of KDB.KeyResponse, truncated to short. For example, a
        // KeyResponse of 20 gives a wait of 10 calls between repeated direction codes while the
        // stick is held.
        short WaitTim = ((short)(KDB.KeyResponse / 2));
        // While KDB.LDBData11 is 1, every input is reported as 0. This happens before the counter
        // is decremented, so a pending wait is kept frozen until the block ends.
        if (KDB.LDBData11 == 1) {
            return Ans;
        }
        // Option 1 clears any pending wait and sets the reload value to zero, so a held direction
        // reports its code on every call with no delay.
        if (optSW == 1) {
            KDB.LDBData10 = 0;
            WaitTim = 0;
        }
        LX = Input.GetAxis("Horizontal");
        LY = Input.GetAxis("Vertical");
        // The absolute values are used only to compare the two axes' sizes. LX and LY keep their
        // signs for the direction tests below.
        float tmpAbsX = LX;
        if (tmpAbsX < 0.0f) {
            tmpAbsX *= -1.0f;
        }
        float tmpAbsY = LY;
        if (tmpAbsY < 0.0f) {
            tmpAbsY *= -1.0f;
        }
        // When both axes are non-zero, the smaller one is cleared and exactly one survives, because
        // the second test sees LX already zeroed. If |X| < |Y| the horizontal value is cleared;
        // otherwise, ties included, the vertical value is cleared.
        if (LY != 0.0f && LX != 0.0f && tmpAbsX < tmpAbsY) {
            LX = 0.0f;
        }
        if (LY != 0.0f && LX != 0.0f && tmpAbsX >= tmpAbsY) {
            LY = 0.0f;
        }
        // While the wait is running, all stick tests are skipped for this call, but the button
        // tests further down still run. With a wait of 10, the next ten calls decrement 10 → 0,
        // and the eleventh call reads the stick again.
        if (KDB.LDBData10 > 0) {
            KDB.LDBData10--;
        } else {
            // Option 2 reports left and right with the counter left at 0, so horizontal input
            // repeats every call. Vertical input still falls through to the delayed checks below.
            if (optSW == 2) {
                if (LX <= -0.8f) {
                    Ans = 3;
                    KDB.LDBData10 = 0;
                    return Ans;
                }
                if (LX >= 0.8f) {
                    Ans = 4;
                    KDB.LDBData10 = 0;
                    return Ans;
                }
            }
            // Horizontal is tested before vertical. Only the larger axis (horizontal on a tie)
            // survives the clearing above, so the order decides nothing unless that step changes.
            if (LX <= -0.8f) {
                Ans = 3;
                KDB.LDBData10 = WaitTim;
                return Ans;
            }
            if (LX >= 0.8f) {
                Ans = 4;
                KDB.LDBData10 = WaitTim;
                return Ans;
            }
            if (LY <= -0.8f) {
                Ans = 2;
                KDB.LDBData10 = WaitTim;
                return Ans;
            }
            if (LY >= 0.8f) {
                Ans = 1;
                KDB.LDBData10 = WaitTim;
                return Ans;
            }
        }
        // Buttons are read only when no direction returned first, and the first match wins, so at
        // most one code comes back. GetKeyDown is true only in the frame the button went down, so
        // holding one of these buttons does not repeat its code.
        if (Input.GetKeyDown(KeyCode.JoystickButton1)) {
            Ans = 5;
            return Ans;
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton0)) {
            Ans = 6;
            return Ans;
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton2)) {
            Ans = 10;
            return Ans;
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton6)) {
            Ans = 8;
            return Ans;
        }
        if (Input.GetKeyDown(KeyCode.JoystickButton7)) {
            Ans = 9;
            return Ans;
        }
        // With option 1, buttons 4 and 5 are read with GetKey, so holding one returns −3 or −4 on
        // every call. Otherwise they report once per press. If both are held, button 4 is checked
        // first and wins.
        if (optSW == 1) {
            if (Input.GetKey(KeyCode.JoystickButton4)) {
                Ans = -3;
                return Ans;
            }
            if (Input.GetKey(KeyCode.JoystickButton5)) {
                Ans = -4;
                return Ans;
            }
        } else {
            if (Input.GetKeyDown(KeyCode.JoystickButton4)) {
                Ans = -3;
                return Ans;
            }
            if (Input.GetKeyDown(KeyCode.JoystickButton5)) {
                Ans = -4;
                return Ans;
            }
        }
        // Ans is still 0 here, which tells the caller that there was no input.
        return Ans;
    }
    /// <summary>
    /// Maps the stored pixelOffset of each tagged GUIText from reference space to screen pixels,
    /// and gives every one the font and material of the FontSize18 object. The current offset is
    /// read and then overwritten, so the method expects the offsets to still be in reference units.
    /// A second call without resetting them would scale values that were already converted.
    /// </summary>
    public static void GUItextPositionSetting() {
        float GameWindow = (float) Screen.width;
        float GameWidth = (float) Screen.height;
        float Top;
        // NuOfST is the scale factor, screen height / 640. Top is half of (screen width − screen
        // height). On a 1920×1080 screen that gives 1.6875 and 420.
        float NuOfST = GameWidth / (float) 640;
        Top = (GameWindow - GameWidth) / (float) 2;
        float StPX = 0;
        float Hosei = 0;
        int GUIFontSize = 18;
        // The scene must contain an active object named FontSize18 with a GUIText, because
        // GameObject.Find returns null when no such object exists and the GetComponent call would
        // then fail.
        Font TmpFont = GameObject.Find("FontSize18").GetComponent<GUIText>().font;
        Material TmpMat = GameObject.Find("FontSize18").GetComponent<GUIText>().material;
        int MojiMax = 0;
        GUIFontSize = GUItextFontSizeGet(0);
        Vector2 wkSTpos = new Vector2(-99, -99);
        // Only active objects carrying the "GUI Text Object" tag are found, so inactive text is
        // left in reference units until a later pass.
        GameObject[] wkTextObj = GameObject.FindGameObjectsWithTag("GUI Text Object");
        int wkTextObjLen = GameObject.FindGameObjectsWithTag("GUI Text Object").Length;
        for (short i = 0; i < wkTextObjLen; i++) {
            wkSTpos = wkTextObj[i].GetComponent<GUIText>().pixelOffset;
            MojiMax = GUItextMoJICnt(wkTextObj[i]);
            // On a 1920×1080 screen, a reference x of 480 gives Hosei = (480 − 160) × 1.6875 =
            // 540. A centre-anchored text then gets 540 + 420 = 960, which is the middle of the
            // screen.
            Hosei = (wkSTpos.x - 160) * NuOfST;
            // Only the centre and left anchors get a new x. Right-anchored text keeps its x
            // unchanged, and only its y is scaled below.
            if (wkTextObj[i].GetComponent<GUIText>().anchor == TextAnchor.UpperCenter || wkTextObj[i].GetComponent<GUIText>().anchor == TextAnchor.MiddleCenter || wkTextObj[i].GetComponent<GUIText>().anchor == TextAnchor.LowerCenter) {
                wkSTpos.x = Hosei + Top;
            }
            if (wkTextObj[i].GetComponent<GUIText>().anchor == TextAnchor.UpperLeft || wkTextObj[i].GetComponent<GUIText>().anchor == TextAnchor.MiddleLeft || wkTextObj[i].GetComponent<GUIText>().anchor == TextAnchor.LowerLeft) {
                wkSTpos.x = Hosei + Top + ((StPX * MojiMax) / 2);
            }
            // y is scaled but not offset. For example, a reference y of 100 becomes 168.75 at a
            // height of 1080.
            wkSTpos.y = wkSTpos.y * NuOfST;
            wkTextObj[i].GetComponent<GUIText>().pixelOffset = wkSTpos;
            // These three assignments come after the offset write, so every text in the pass ends
            // up with the same font and material, and with the size from GUItextFontSizeGet option
            // 0.
            wkTextObj[i].GetComponent<GUIText>().font = TmpFont;
            wkTextObj[i].GetComponent<GUIText>().material = TmpMat;
            wkTextObj[i].GetComponent<GUIText>().fontSize = GUIFontSize;
            // SaveText and HaikText are matched by name after the shared size has been set, so
            // their option 1 size and their fixed colours override the general settings.
            if (wkTextObj[i].name == "SaveText") {
                wkTextObj[i].GetComponent<GUIText>().fontSize = (int) GUItextFontSizeGet(1);
                wkTextObj[i].GetComponent<GUIText>().material.color = Color.black;
            }
            if (wkTextObj[i].name == "HaikText") {
                wkTextObj[i].GetComponent<GUIText>().fontSize = (int) GUItextFontSizeGet(1);
                wkTextObj[i].GetComponent<GUIText>().material.color = Color.white;
            }
        }
        // A second pass applies the same conversion to the "Ezy Status Line" texts. PNmWk and
        // PNmWkW are skipped entirely and keep their offsets, font and size. No name overrides
        // apply in this pass.
        wkTextObj = GameObject.FindGameObjectsWithTag("Ezy Status Line");
        wkTextObjLen = GameObject.FindGameObjectsWithTag("Ezy Status Line").Length;
        for (short i = 0; i < wkTextObjLen; i++) {
            if (wkTextObj[i].name != "PNmWk" && wkTextObj[i].name != "PNmWkW") {
                wkSTpos = wkTextObj[i].GetComponent<GUIText>().pixelOffset;
                MojiMax = GUItextMoJICnt(wkTextObj[i]);
                Hosei = (wkSTpos.x - 160) * NuOfST;
                if (wkTextObj[i].GetComponent<GUIText>().anchor == TextAnchor.UpperCenter || wkTextObj[i].GetComponent<GUIText>().anchor == TextAnchor.MiddleCenter || wkTextObj[i].GetComponent<GUIText>().anchor == TextAnchor.LowerCenter) {
                    wkSTpos.x = Hosei + Top;
                }
                if (wkTextObj[i].GetComponent<GUIText>().anchor == TextAnchor.UpperLeft || wkTextObj[i].GetComponent<GUIText>().anchor == TextAnchor.MiddleLeft || wkTextObj[i].GetComponent<GUIText>().anchor == TextAnchor.LowerLeft) {
                    wkSTpos.x = Hosei + Top + ((StPX * MojiMax) / 2);
                }
                wkSTpos.y = wkSTpos.y * NuOfST;
                wkTextObj[i].GetComponent<GUIText>().pixelOffset = wkSTpos;
                wkTextObj[i].GetComponent<GUIText>().font = TmpFont;
                wkTextObj[i].GetComponent<GUIText>().material = TmpMat;
                wkTextObj[i].GetComponent<GUIText>().fontSize = GUIFontSize;
            }
        }
    }
    /// <summary>
    /// Converts one GUIText using a position supplied by the caller rather than its stored offset,
    /// so repeated calls with the same argument are stable. GUIPos is a struct copied into the
    /// method, so the caller's vector is not changed. The font, material and the SaveText and
    /// HaikText overrides are the same as in GUItextPositionSetting.
    /// </summary>
    public static void GUItextPositionSetTantai(GameObject wkGUItext, Vector2 GUIPos) {
        float GameWindow = (float) Screen.width;
        float GameWidth = (float) Screen.height;
        float Top;
        float NuOfST = GameWidth / (float) 640;
        Top = (GameWindow - GameWidth) / (float) 2;
        float StPX = 0;
        // Hosei is computed from the incoming x before the anchor branches replace GUIPos.x, so
        // both branches work from the reference value.
        float Hosei = (GUIPos.x - 160) * NuOfST;
        int GUIFontSize = 18;
        Font TmpFont = GameObject.Find("FontSize18").GetComponent<GUIText>().font;
        Material TmpMat = GameObject.Find("FontSize18").GetComponent<GUIText>().material;
        int MojiMax = GUItextMoJICnt(wkGUItext);
        GUIFontSize = GUItextFontSizeGet(0);
        if (wkGUItext.GetComponent<GUIText>().anchor == TextAnchor.UpperCenter || wkGUItext.GetComponent<GUIText>().anchor == TextAnchor.MiddleCenter || wkGUItext.GetComponent<GUIText>().anchor == TextAnchor.LowerCenter) {
            GUIPos.x = Hosei + Top;
        }
        if (wkGUItext.GetComponent<GUIText>().anchor == TextAnchor.UpperLeft || wkGUItext.GetComponent<GUIText>().anchor == TextAnchor.MiddleLeft || wkGUItext.GetComponent<GUIText>().anchor == TextAnchor.LowerLeft) {
            GUIPos.x = Hosei + Top + ((StPX * MojiMax) / 2);
        }
        GUIPos.y = GUIPos.y * NuOfST;
        wkGUItext.GetComponent<GUIText>().pixelOffset = GUIPos;
        wkGUItext.GetComponent<GUIText>().font = TmpFont;
        wkGUItext.GetComponent<GUIText>().material = TmpMat;
        wkGUItext.GetComponent<GUIText>().fontSize = GUIFontSize;
        if (wkGUItext.name == "SaveText") {
            wkGUItext.GetComponent<GUIText>().fontSize = (int) GUItextFontSizeGet(1);
            wkGUItext.GetComponent<GUIText>().material.color = Color.black;
        }
        if (wkGUItext.name == "HaikText") {
            wkGUItext.GetComponent<GUIText>().fontSize = (int) GUItextFontSizeGet(1);
            wkGUItext.GetComponent<GUIText>().material.color = Color.white;
        }
    }
    /// <summary>
    /// Scales a base font size by screen height / 640 and then evens it out. Option 0 uses a base
    /// of 18, 1 uses 14, 2 uses 16 and 3 uses 12. Any other value keeps the starting 18.
    /// </summary>
    public static short GUItextFontSizeGet(short optSW) {
        float GameWidth = (float) Screen.height;
        short GetFSiz = 18;
        short BaseHikaku = 18;
        short Amari = 0;
        if (optSW == 0) {
            BaseHikaku = 18;
        }
        if (optSW == 1) {
            BaseHikaku = 14;
        }
        if (optSW == 2) {
            BaseHikaku = 16;
        }
        if (optSW == 3) {
            BaseHikaku = 12;
        }
        // The product is truncated. For example, with option 0 at a height of 1080, 18 × 1080 /
        // 640 = 30.375, which gives 30. With option 1 at 1080, 14 × 1080 / 640 = 23.625, which
        // gives 23.
        GetFSiz = (short)(BaseHikaku * GameWidth / 640);
        // A size of zero or less, which only a very small height can produce, is replaced by 8.
        // Because 8 is even, the parity step below leaves it alone.
        if (GetFSiz <= 0) {
            GetFSiz = 8;
        }
        // Odd sizes are moved to an even value. Option 0 goes down below a height of 840 and up
        // from 840 on, while the other options always go up. For example, option 0 at 780 gives
        // 21, which becomes 20; at 900 it gives 25, which becomes 26. Option 1 at 1080 turns 23
        // into 24.
        Amari = (short)(GetFSiz % 2);
        if (Amari == 1) {
            if (optSW == 0 && GameWidth < 840) {
                GetFSiz -= 1;
            }
            if (optSW == 0 && GameWidth >= 840) {
                GetFSiz += 1;
            }
            if (optSW != 0) {
                GetFSiz += 1;
            }
        }
        return GetFSiz;
    }
    /// <summary>
    /// Returns the character count of the longest line in the GUIText, splitting on '\n' only.
    /// Empty text splits into one empty line and gives 0. A '\r' before a line break counts as a
    /// character.
    /// </summary>
    public static int GUItextMoJICnt(GameObject wkGUItext) {
        string[] mojiCnt = wkGUItext.GetComponent<GUIText>().text.Split('\n');
        short chkgCnt = ((short) mojiCnt.Length);
        short mojiMaxCnt = 0;
        for (short i = 0; i < chkgCnt; i++) {
            short tmpLen = ((short) mojiCnt[i].Length);
            if (mojiMaxCnt < tmpLen) {
                mojiMaxCnt = tmpLen;
            }
        }
        return mojiMaxCnt;
    }
    /// <summary>
    /// Reads reference x, y, width and height from GUIbtn[0..3] and writes the screen values into
    /// GUIbtn[4..7], so the array needs at least eight slots. x uses the same 160 offset and
    /// centring as the text helpers. y, width and height are only scaled.
    /// </summary>
    public static void GUIButtonPositionSetting(float[] GUIbtn, float AspS) {
        float GameWindow = (float) Screen.width;
        float GameWidth = (float) Screen.height;
        float Top;
        float NuOfST = GameWidth / (float) 640;
        Top = (GameWindow - GameWidth) / (float) 2;
        float Hosei = (GUIbtn[0] - 160) * NuOfST;
        GUIbtn[4] = Hosei + Top;
        GUIbtn[5] = GUIbtn[1] * NuOfST;
        GUIbtn[6] = GUIbtn[2] * NuOfST;
        GUIbtn[7] = GUIbtn[3] * NuOfST;
    }
    /// <summary>
    /// Like GUIButtonPositionSetting, but x has no 160 offset and is centred on
    /// KDB.KDB01CtrlImg.AspXSize instead of the screen height. KeyImagePositionSetting must
    /// therefore have set AspXSize first. For example, at 1920×1080 in the 16:9 class, AspXSize is
    /// 1920, so Top is 0 and a reference x of 100 becomes 168.75.
    /// </summary>
    public static void GUIButtonPositionSettingKeyImage(float[] GUIbtn) {
        float GameWindow = (float) Screen.width;
        float GameWidth = (float) Screen.height;
        float NuOfST = GameWidth / (float) 640;
        float Top = GameWindow - KDB.KDB01CtrlImg.AspXSize;
        Top = Top / (float) 2;
        GUIbtn[4] = GUIbtn[0] * NuOfST + Top;
        GUIbtn[5] = GUIbtn[1] * NuOfST;
        GUIbtn[6] = GUIbtn[2] * NuOfST;
        GUIbtn[7] = GUIbtn[3] * NuOfST;
    }
    /// <summary>
    /// Picks one of four aspect classes, sets the layout width for that class, copies the key-image
    /// positions and button rectangles for the current KDB.KDB01CtrlImg.SW from the per-class
    /// tables, then places the key image objects and converts the button rectangles.
    /// </summary>
    public static void KeyImagePositionSetting() {
        // Flags for the aspect tests: [0] means at least 3:2, [1] at least 16:10, [2] at least
        // 16:9. [3] starts at 1 so that 4:3 is the fallback.
        short[] GameSoutei = {
            0,
            0,
            0,
            1
        };
        float GameWindow = (float) Screen.width;
        float GameWidth = (float) Screen.height;
        float SoutaiX = GameWindow / (float) 3;
        float SoutaiY = GameWidth / (float) 2;
        // width / 3 ≥ height / 2 is the same test as width / height ≥ 1.5. Dividing both sides
        // avoids working out the ratio directly.
        if (SoutaiX >= SoutaiY) {
            GameSoutei[0] = 1;
        }
        SoutaiX = GameWindow / (float) 16;
        SoutaiY = GameWidth / (float) 10;
        if (SoutaiX >= SoutaiY) {
            GameSoutei[1] = 1;
        }
        SoutaiX = GameWindow / (float) 16;
        SoutaiY = GameWidth / (float) 9;
        if (SoutaiX >= SoutaiY) {
            GameSoutei[2] = 1;
        }
        // Later tests overwrite earlier ones, so the widest class that passes is kept. For
        // example, 1920×1080 passes all three tests and becomes class 2. 1280×800 fails 16:9
        // because 80 < 88.9, so it becomes 1. 1024×768 fails the 3:2 test and stays at 3.
        if (GameSoutei[3] == 1) {
            KDB.KDB01CtrlImg.AspRate = 3;
        }
        if (GameSoutei[0] == 1) {
            KDB.KDB01CtrlImg.AspRate = 0;
        }
        if (GameSoutei[1] == 1) {
            KDB.KDB01CtrlImg.AspRate = 1;
        }
        if (GameSoutei[2] == 1) {
            KDB.KDB01CtrlImg.AspRate = 2;
        }
        // AspXSize is the width of a region with the class's aspect ratio at the current height.
        // For example, at 1080 the values are 1620 for class 0, 1728 for class 1, 1920 for class 2
        // and 1440 for class 3.
        if (KDB.KDB01CtrlImg.AspRate == 0) {
            KDB.KDB01CtrlImg.AspXSize = GameWidth / (float) 2 * (float) 3;
        }
        if (KDB.KDB01CtrlImg.AspRate == 1) {
            KDB.KDB01CtrlImg.AspXSize = GameWidth / (float) 10 * (float) 16;
        }
        if (KDB.KDB01CtrlImg.AspRate == 2) {
            KDB.KDB01CtrlImg.AspXSize = GameWidth / (float) 9 * (float) 16;
        }
        if (KDB.KDB01CtrlImg.AspRate == 3) {
            KDB.KDB01CtrlImg.AspXSize = GameWidth / (float) 3 * (float) 4;
        }
        // SW values 1 and 4, 2 and 5, and 3 and 6 share the same position tables. If SW is outside
        // 1–6, no table is copied and the positions from the previous call are reused.
        if (KDB.KDB01CtrlImg.SW == 1 || KDB.KDB01CtrlImg.SW == 4) {
            if (KDB.KDB01CtrlImg.AspRate == 0) {
                KDB.KDB01CtrlImg.Hkey = KDB.KDB01CtrlImg.As0SW1Hkey;
                KDB.KDB01CtrlImg.Akey = KDB.KDB01CtrlImg.As0SW1Akey;
                KDB.KDB01CtrlImg.Bkey = KDB.KDB01CtrlImg.As0SW1Bkey;
                KDB.KDB01CtrlImg.Rkey = KDB.KDB01CtrlImg.As0SW1Rkey;
                KDB.KDB01CtrlImg.Pkey = KDB.KDB01CtrlImg.As0SW1Pkey;
                KDB.KDB02CtrlBtn.Ukey = KDB.KDB02CtrlBtn.As0SW1Ukey;
                KDB.KDB02CtrlBtn.Skey = KDB.KDB02CtrlBtn.As0SW1Skey;
                KDB.KDB02CtrlBtn.Hkey = KDB.KDB02CtrlBtn.As0SW1Hkey;
                KDB.KDB02CtrlBtn.Mkey = KDB.KDB02CtrlBtn.As0SW1Mkey;
                KDB.KDB02CtrlBtn.Akey = KDB.KDB02CtrlBtn.As0SW1Akey;
                KDB.KDB02CtrlBtn.Bkey = KDB.KDB02CtrlBtn.As0SW1Bkey;
                KDB.KDB02CtrlBtn.Rkey = KDB.KDB02CtrlBtn.As0SW1Rkey;
                KDB.KDB02CtrlBtn.Pkey = KDB.KDB02CtrlBtn.As0SW1Pkey;
                KDB.KDB02CtrlBtn.Manu = KDB.KDB02CtrlBtn.As0SW1Manu;
                KDB.KDB02CtrlBtn.HHei = KDB.KDB02CtrlBtn.As0SW1HHei;
                KDB.KDB02CtrlBtn.MHei = KDB.KDB02CtrlBtn.As0SW1MHei;
                KDB.KDB02CtrlBtn.HHe2 = KDB.KDB02CtrlBtn.As0SW1HHe2;
                KDB.KDB02CtrlBtn.MHe2 = KDB.KDB02CtrlBtn.As0SW1MHe2;
            }
            if (KDB.KDB01CtrlImg.AspRate == 1) {
                KDB.KDB01CtrlImg.Hkey = KDB.KDB01CtrlImg.As1SW1Hkey;
                KDB.KDB01CtrlImg.Akey = KDB.KDB01CtrlImg.As1SW1Akey;
                KDB.KDB01CtrlImg.Bkey = KDB.KDB01CtrlImg.As1SW1Bkey;
                KDB.KDB01CtrlImg.Rkey = KDB.KDB01CtrlImg.As1SW1Rkey;
                KDB.KDB01CtrlImg.Pkey = KDB.KDB01CtrlImg.As1SW1Pkey;
                KDB.KDB02CtrlBtn.Ukey = KDB.KDB02CtrlBtn.As1SW1Ukey;
                KDB.KDB02CtrlBtn.Skey = KDB.KDB02CtrlBtn.As1SW1Skey;
                KDB.KDB02CtrlBtn.Hkey = KDB.KDB02CtrlBtn.As1SW1Hkey;
                KDB.KDB02CtrlBtn.Mkey = KDB.KDB02CtrlBtn.As1SW1Mkey;
                KDB.KDB02CtrlBtn.Akey = KDB.KDB02CtrlBtn.As1SW1Akey;
                KDB.KDB02CtrlBtn.Bkey = KDB.KDB02CtrlBtn.As1SW1Bkey;
                KDB.KDB02CtrlBtn.Rkey = KDB.KDB02CtrlBtn.As1SW1Rkey;
                KDB.KDB02CtrlBtn.Pkey = KDB.KDB02CtrlBtn.As1SW1Pkey;
                KDB.KDB02CtrlBtn.Manu = KDB.KDB02CtrlBtn.As1SW1Manu;
                KDB.KDB02CtrlBtn.HHei = KDB.KDB02CtrlBtn.As1SW1HHei;
                KDB.KDB02CtrlBtn.MHei = KDB.KDB02CtrlBtn.As1SW1MHei;
                KDB.KDB02CtrlBtn.HHe2 = KDB.KDB02CtrlBtn.As1SW1HHe2;
                KDB.KDB02CtrlBtn.MHe2 = KDB.KDB02CtrlBtn.As1SW1MHe2;
            }
            if (KDB.KDB01CtrlImg.AspRate == 2) {
                KDB.KDB01CtrlImg.Hkey = KDB.KDB01CtrlImg.As2SW1Hkey;
                KDB.KDB01CtrlImg.Akey = KDB.KDB01CtrlImg.As2SW1Akey;
                KDB.KDB01CtrlImg.Bkey = KDB.KDB01CtrlImg.As2SW1Bkey;
                KDB.KDB01CtrlImg.Rkey = KDB.KDB01CtrlImg.As2SW1Rkey;
                KDB.KDB01CtrlImg.Pkey = KDB.KDB01CtrlImg.As2SW1Pkey;
                KDB.KDB02CtrlBtn.Ukey = KDB.KDB02CtrlBtn.As2SW1Ukey;
                KDB.KDB02CtrlBtn.Skey = KDB.KDB02CtrlBtn.As2SW1Skey;
                KDB.KDB02CtrlBtn.Hkey = KDB.KDB02CtrlBtn.As2SW1Hkey;
                KDB.KDB02CtrlBtn.Mkey = KDB.KDB02CtrlBtn.As2SW1Mkey;
                KDB.KDB02CtrlBtn.Akey = KDB.KDB02CtrlBtn.As2SW1Akey;
                KDB.KDB02CtrlBtn.Bkey = KDB.KDB02CtrlBtn.As2SW1Bkey;
                KDB.KDB02CtrlBtn.Rkey = KDB.KDB02CtrlBtn.As2SW1Rkey;
                KDB.KDB02CtrlBtn.Pkey = KDB.KDB02CtrlBtn.As2SW1Pkey;
                KDB.KDB02CtrlBtn.Manu = KDB.KDB02CtrlBtn.As2SW1Manu;
                KDB.KDB02CtrlBtn.HHei = KDB.KDB02CtrlBtn.As2SW1HHei;
                KDB.KDB02CtrlBtn.MHei = KDB.KDB02CtrlBtn.As2SW1MHei;
                KDB.KDB02CtrlBtn.HHe2 = KDB.KDB02CtrlBtn.As2SW1HHe2;
                KDB.KDB02CtrlBtn.MHe2 = KDB.KDB02CtrlBtn.As2SW1MHe2;
            }
            if (KDB.KDB01CtrlImg.AspRate == 3) {
                KDB.KDB01CtrlImg.Hkey = KDB.KDB01CtrlImg.As3SW1Hkey;
                KDB.KDB01CtrlImg.Akey = KDB.KDB01CtrlImg.As3SW1Akey;
                KDB.KDB01CtrlImg.Bkey = KDB.KDB01CtrlImg.As3SW1Bkey;
                KDB.KDB01CtrlImg.Rkey = KDB.KDB01CtrlImg.As3SW1Rkey;
                KDB.KDB01CtrlImg.Pkey = KDB.KDB01CtrlImg.As3SW1Pkey;
                KDB.KDB02CtrlBtn.Ukey = KDB.KDB02CtrlBtn.As3SW1Ukey;
                KDB.KDB02CtrlBtn.Skey = KDB.KDB02CtrlBtn.As3SW1Skey;
                KDB.KDB02CtrlBtn.Hkey = KDB.KDB02CtrlBtn.As3SW1Hkey;
                KDB.KDB02CtrlBtn.Mkey = KDB.KDB02CtrlBtn.As3SW1Mkey;
                KDB.KDB02CtrlBtn.Akey = KDB.KDB02CtrlBtn.As3SW1Akey;
                KDB.KDB02CtrlBtn.Bkey = KDB.KDB02CtrlBtn.As3SW1Bkey;
                KDB.KDB02CtrlBtn.Rkey = KDB.KDB02CtrlBtn.As3SW1Rkey;
                KDB.KDB02CtrlBtn.Pkey = KDB.KDB02CtrlBtn.As3SW1Pkey;
                KDB.KDB02CtrlBtn.Manu = KDB.KDB02CtrlBtn.As3SW1Manu;
                KDB.KDB02CtrlBtn.HHei = KDB.KDB02CtrlBtn.As3SW1HHei;
                KDB.KDB02CtrlBtn.MHei = KDB.KDB02CtrlBtn.As3SW1MHei;
                KDB.KDB02CtrlBtn.HHe2 = KDB.KDB02CtrlBtn.As3SW1HHe2;
                KDB.KDB02CtrlBtn.MHe2 = KDB.KDB02CtrlBtn.As3SW1MHe2;
            }
        }
        if (KDB.KDB01CtrlImg.SW == 2 || KDB.KDB01CtrlImg.SW == 5) {
            if (KDB.KDB01CtrlImg.AspRate == 0) {
                KDB.KDB01CtrlImg.Hkey = KDB.KDB01CtrlImg.As0SW2Hkey;
                KDB.KDB01CtrlImg.Akey = KDB.KDB01CtrlImg.As0SW2Akey;
                KDB.KDB01CtrlImg.Bkey = KDB.KDB01CtrlImg.As0SW2Bkey;
                KDB.KDB01CtrlImg.Rkey = KDB.KDB01CtrlImg.As0SW2Rkey;
                KDB.KDB01CtrlImg.Pkey = KDB.KDB01CtrlImg.As0SW2Pkey;
                KDB.KDB02CtrlBtn.Ukey = KDB.KDB02CtrlBtn.As0SW2Ukey;
                KDB.KDB02CtrlBtn.Skey = KDB.KDB02CtrlBtn.As0SW2Skey;
                KDB.KDB02CtrlBtn.Hkey = KDB.KDB02CtrlBtn.As0SW2Hkey;
                KDB.KDB02CtrlBtn.Mkey = KDB.KDB02CtrlBtn.As0SW2Mkey;
                KDB.KDB02CtrlBtn.Akey = KDB.KDB02CtrlBtn.As0SW2Akey;
                KDB.KDB02CtrlBtn.Bkey = KDB.KDB02CtrlBtn.As0SW2Bkey;
                KDB.KDB02CtrlBtn.Rkey = KDB.KDB02CtrlBtn.As0SW2Rkey;
                KDB.KDB02CtrlBtn.Pkey = KDB.KDB02CtrlBtn.As0SW2Pkey;
                KDB.KDB02CtrlBtn.Manu = KDB.KDB02CtrlBtn.As0SW2Manu;
                KDB.KDB02CtrlBtn.HHei = KDB.KDB02CtrlBtn.As0SW2HHei;
                KDB.KDB02CtrlBtn.MHei = KDB.KDB02CtrlBtn.As0SW2MHei;
                KDB.KDB02CtrlBtn.HHe2 = KDB.KDB02CtrlBtn.As0SW2HHe2;
                KDB.KDB02CtrlBtn.MHe2 = KDB.KDB02CtrlBtn.As0SW2MHe2;
            }
            if (KDB.KDB01CtrlImg.AspRate == 1) {
                KDB.KDB01CtrlImg.Hkey = KDB.KDB01CtrlImg.As1SW2Hkey;
                KDB.KDB01CtrlImg.Akey = KDB.KDB01CtrlImg.As1SW2Akey;
                KDB.KDB01CtrlImg.Bkey = KDB.KDB01CtrlImg.As1SW2Bkey;
                KDB.KDB01CtrlImg.Rkey = KDB.KDB01CtrlImg.As1SW2Rkey;
                KDB.KDB01CtrlImg.Pkey = KDB.KDB01CtrlImg.As1SW2Pkey;
                KDB.KDB02CtrlBtn.Ukey = KDB.KDB02CtrlBtn.As1SW2Ukey;
                KDB.KDB02CtrlBtn.Skey = KDB.KDB02CtrlBtn.As1SW2Skey;
                KDB.KDB02CtrlBtn.Hkey = KDB.KDB02CtrlBtn.As1SW2Hkey;
                KDB.KDB02CtrlBtn.Mkey = KDB.KDB02CtrlBtn.As1SW2Mkey;
                KDB.KDB02CtrlBtn.Akey = KDB.KDB02CtrlBtn.As1SW2Akey;
                KDB.KDB02CtrlBtn.Bkey = KDB.KDB02CtrlBtn.As1SW2Bkey;
                KDB.KDB02CtrlBtn.Rkey = KDB.KDB02CtrlBtn.As1SW2Rkey;
                KDB.KDB02CtrlBtn.Pkey = KDB.KDB02CtrlBtn.As1SW2Pkey;
                KDB.KDB02CtrlBtn.Manu = KDB.KDB02CtrlBtn.As1SW2Manu;
                KDB.KDB02CtrlBtn.HHei = KDB.KDB02CtrlBtn.As1SW2HHei;
                KDB.KDB02CtrlBtn.MHei = KDB.KDB02CtrlBtn.As1SW2MHei;
                KDB.KDB02CtrlBtn.HHe2 = KDB.KDB02CtrlBtn.As1SW2HHe2;
                KDB.KDB02CtrlBtn.MHe2 = KDB.KDB02CtrlBtn.As1SW2MHe2;
            }
            if (KDB.KDB01CtrlImg.AspRate == 2) {
                KDB.KDB01CtrlImg.Hkey = KDB.KDB01CtrlImg.As2SW2Hkey;
                KDB.KDB01CtrlImg.Akey = KDB.KDB01CtrlImg.As2SW2Akey;
                KDB.KDB01CtrlImg.Bkey = KDB.KDB01CtrlImg.As2SW2Bkey;
                KDB.KDB01CtrlImg.Rkey = KDB.KDB01CtrlImg.As2SW2Rkey;
                KDB.KDB01CtrlImg.Pkey = KDB.KDB01CtrlImg.As2SW2Pkey;
                KDB.KDB02CtrlBtn.Ukey = KDB.KDB02CtrlBtn.As2SW2Ukey;
                KDB.KDB02CtrlBtn.Skey = KDB.KDB02CtrlBtn.As2SW2Skey;
                KDB.KDB02CtrlBtn.Hkey = KDB.KDB02CtrlBtn.As2SW2Hkey;
                KDB.KDB02CtrlBtn.Mkey = KDB.KDB02CtrlBtn.As2SW2Mkey;
                KDB.KDB02CtrlBtn.Akey = KDB.KDB02CtrlBtn.As2SW2Akey;
                KDB.KDB02CtrlBtn.Bkey = KDB.KDB02CtrlBtn.As2SW2Bkey;
                KDB.KDB02CtrlBtn.Rkey = KDB.KDB02CtrlBtn.As2SW2Rkey;
                KDB.KDB02CtrlBtn.Pkey = KDB.KDB02CtrlBtn.As2SW2Pkey;
                KDB.KDB02CtrlBtn.Manu = KDB.KDB02CtrlBtn.As2SW2Manu;
                KDB.KDB02CtrlBtn.HHei = KDB.KDB02CtrlBtn.As2SW2HHei;
                KDB.KDB02CtrlBtn.MHei = KDB.KDB02CtrlBtn.As2SW2MHei;
                KDB.KDB02CtrlBtn.HHe2 = KDB.KDB02CtrlBtn.As2SW2HHe2;
                KDB.KDB02CtrlBtn.MHe2 = KDB.KDB02CtrlBtn.As2SW2MHe2;
            }
            if (KDB.KDB01CtrlImg.AspRate == 3) {
                KDB.KDB01CtrlImg.Hkey = KDB.KDB01CtrlImg.As3SW2Hkey;
                KDB.KDB01CtrlImg.Akey = KDB.KDB01CtrlImg.As3SW2Akey;
                KDB.KDB01CtrlImg.Bkey = KDB.KDB01CtrlImg.As3SW2Bkey;
                KDB.KDB01CtrlImg.Rkey = KDB.KDB01CtrlImg.As3SW2Rkey;
                KDB.KDB01CtrlImg.Pkey = KDB.KDB01CtrlImg.As3SW2Pkey;
                KDB.KDB02CtrlBtn.Ukey = KDB.KDB02CtrlBtn.As3SW2Ukey;
                KDB.KDB02CtrlBtn.Skey = KDB.KDB02CtrlBtn.As3SW2Skey;
                KDB.KDB02CtrlBtn.Hkey = KDB.KDB02CtrlBtn.As3SW2Hkey;
                KDB.KDB02CtrlBtn.Mkey = KDB.KDB02CtrlBtn.As3SW2Mkey;
                KDB.KDB02CtrlBtn.Akey = KDB.KDB02CtrlBtn.As3SW2Akey;
                KDB.KDB02CtrlBtn.Bkey = KDB.KDB02CtrlBtn.As3SW2Bkey;
                KDB.KDB02CtrlBtn.Rkey = KDB.KDB02CtrlBtn.As3SW2Rkey;
                KDB.KDB02CtrlBtn.Pkey = KDB.KDB02CtrlBtn.As3SW2Pkey;
                KDB.KDB02CtrlBtn.Manu = KDB.KDB02CtrlBtn.As3SW2Manu;
                KDB.KDB02CtrlBtn.HHei = KDB.KDB02CtrlBtn.As3SW2HHei;
                KDB.KDB02CtrlBtn.MHei = KDB.KDB02CtrlBtn.As3SW2MHei;
                KDB.KDB02CtrlBtn.HHe2 = KDB.KDB02CtrlBtn.As3SW2HHe2;
                KDB.KDB02CtrlBtn.MHe2 = KDB.KDB02CtrlBtn.As3SW2MHe2;
            }
        }
        if (KDB.KDB01CtrlImg.SW == 3 || KDB.KDB01CtrlImg.SW == 6) {
            if (KDB.KDB01CtrlImg.AspRate == 0) {
                KDB.KDB01CtrlImg.Hkey = KDB.KDB01CtrlImg.As0SW3Hkey;
                KDB.KDB01CtrlImg.Akey = KDB.KDB01CtrlImg.As0SW3Akey;
                KDB.KDB01CtrlImg.Bkey = KDB.KDB01CtrlImg.As0SW3Bkey;
                KDB.KDB01CtrlImg.Rkey = KDB.KDB01CtrlImg.As0SW3Rkey;
                KDB.KDB01CtrlImg.Pkey = KDB.KDB01CtrlImg.As0SW3Pkey;
                KDB.KDB02CtrlBtn.Ukey = KDB.KDB02CtrlBtn.As0SW3Ukey;
                KDB.KDB02CtrlBtn.Skey = KDB.KDB02CtrlBtn.As0SW3Skey;
                KDB.KDB02CtrlBtn.Hkey = KDB.KDB02CtrlBtn.As0SW3Hkey;
                KDB.KDB02CtrlBtn.Mkey = KDB.KDB02CtrlBtn.As0SW3Mkey;
                KDB.KDB02CtrlBtn.Akey = KDB.KDB02CtrlBtn.As0SW3Akey;
                KDB.KDB02CtrlBtn.Bkey = KDB.KDB02CtrlBtn.As0SW3Bkey;
                KDB.KDB02CtrlBtn.Rkey = KDB.KDB02CtrlBtn.As0SW3Rkey;
                KDB.KDB02CtrlBtn.Pkey = KDB.KDB02CtrlBtn.As0SW3Pkey;
                KDB.KDB02CtrlBtn.Manu = KDB.KDB02CtrlBtn.As0SW3Manu;
                KDB.KDB02CtrlBtn.HHei = KDB.KDB02CtrlBtn.As0SW3HHei;
                KDB.KDB02CtrlBtn.MHei = KDB.KDB02CtrlBtn.As0SW3MHei;
                KDB.KDB02CtrlBtn.HHe2 = KDB.KDB02CtrlBtn.As0SW3HHe2;
                KDB.KDB02CtrlBtn.MHe2 = KDB.KDB02CtrlBtn.As0SW3MHe2;
            }
            if (KDB.KDB01CtrlImg.AspRate == 1) {
                KDB.KDB01CtrlImg.Hkey = KDB.KDB01CtrlImg.As1SW3Hkey;
                KDB.KDB01CtrlImg.Akey = KDB.KDB01CtrlImg.As1SW3Akey;
                KDB.KDB01CtrlImg.Bkey = KDB.KDB01CtrlImg.As1SW3Bkey;
                KDB.KDB01CtrlImg.Rkey = KDB.KDB01CtrlImg.As1SW3Rkey;
                KDB.KDB01CtrlImg.Pkey = KDB.KDB01CtrlImg.As1SW3Pkey;
                KDB.KDB02CtrlBtn.Ukey = KDB.KDB02CtrlBtn.As1SW3Ukey;
                KDB.KDB02CtrlBtn.Skey = KDB.KDB02CtrlBtn.As1SW3Skey;
                KDB.KDB02CtrlBtn.Hkey = KDB.KDB02CtrlBtn.As1SW3Hkey;
                KDB.KDB02CtrlBtn.Mkey = KDB.KDB02CtrlBtn.As1SW3Mkey;
                KDB.KDB02CtrlBtn.Akey = KDB.KDB02CtrlBtn.As1SW3Akey;
                KDB.KDB02CtrlBtn.Bkey = KDB.KDB02CtrlBtn.As1SW3Bkey;
                KDB.KDB02CtrlBtn.Rkey = KDB.KDB02CtrlBtn.As1SW3Rkey;
                KDB.KDB02CtrlBtn.Pkey = KDB.KDB02CtrlBtn.As1SW3Pkey;
                KDB.KDB02CtrlBtn.Manu = KDB.KDB02CtrlBtn.As1SW3Manu;
                KDB.KDB02CtrlBtn.HHei = KDB.KDB02CtrlBtn.As1SW3HHei;
                KDB.KDB02CtrlBtn.MHei = KDB.KDB02CtrlBtn.As1SW3MHei;
                KDB.KDB02CtrlBtn.HHe2 = KDB.KDB02CtrlBtn.As1SW3HHe2;
                KDB.KDB02CtrlBtn.MHe2 = KDB.KDB02CtrlBtn.As1SW3MHe2;
            }
            if (KDB.KDB01CtrlImg.AspRate == 2) {
                KDB.KDB01CtrlImg.Hkey = KDB.KDB01CtrlImg.As2SW3Hkey;
                KDB.KDB01CtrlImg.Akey = KDB.KDB01CtrlImg.As2SW3Akey;
                KDB.KDB01CtrlImg.Bkey = KDB.KDB01CtrlImg.As2SW3Bkey;
                KDB.KDB01CtrlImg.Rkey = KDB.KDB01CtrlImg.As2SW3Rkey;
                KDB.KDB01CtrlImg.Pkey = KDB.KDB01CtrlImg.As2SW3Pkey;
                KDB.KDB02CtrlBtn.Ukey = KDB.KDB02CtrlBtn.As2SW3Ukey;
                KDB.KDB02CtrlBtn.Skey = KDB.KDB02CtrlBtn.As2SW3Skey;
                KDB.KDB02CtrlBtn.Hkey = KDB.KDB02CtrlBtn.As2SW3Hkey;
                KDB.KDB02CtrlBtn.Mkey = KDB.KDB02CtrlBtn.As2SW3Mkey;
                KDB.KDB02CtrlBtn.Akey = KDB.KDB02CtrlBtn.As2SW3Akey;
                KDB.KDB02CtrlBtn.Bkey = KDB.KDB02CtrlBtn.As2SW3Bkey;
                KDB.KDB02CtrlBtn.Rkey = KDB.KDB02CtrlBtn.As2SW3Rkey;
                KDB.KDB02CtrlBtn.Pkey = KDB.KDB02CtrlBtn.As2SW3Pkey;
                KDB.KDB02CtrlBtn.Manu = KDB.KDB02CtrlBtn.As2SW3Manu;
                KDB.KDB02CtrlBtn.HHei = KDB.KDB02CtrlBtn.As2SW3HHei;
                KDB.KDB02CtrlBtn.MHei = KDB.KDB02CtrlBtn.As2SW3MHei;
                KDB.KDB02CtrlBtn.HHe2 = KDB.KDB02CtrlBtn.As2SW3HHe2;
                KDB.KDB02CtrlBtn.MHe2 = KDB.KDB02CtrlBtn.As2SW3MHe2;
            }
            if (KDB.KDB01CtrlImg.AspRate == 3) {
                KDB.KDB01CtrlImg.Hkey = KDB.KDB01CtrlImg.As3SW3Hkey;
                KDB.KDB01CtrlImg.Akey = KDB.KDB01CtrlImg.As3SW3Akey;
                KDB.KDB01CtrlImg.Bkey = KDB.KDB01CtrlImg.As3SW3Bkey;
                KDB.KDB01CtrlImg.Rkey = KDB.KDB01CtrlImg.As3SW3Rkey;
                KDB.KDB01CtrlImg.Pkey = KDB.KDB01CtrlImg.As3SW3Pkey;
                KDB.KDB02CtrlBtn.Ukey = KDB.KDB02CtrlBtn.As3SW3Ukey;
                KDB.KDB02CtrlBtn.Skey = KDB.KDB02CtrlBtn.As3SW3Skey;
                KDB.KDB02CtrlBtn.Hkey = KDB.KDB02CtrlBtn.As3SW3Hkey;
                KDB.KDB02CtrlBtn.Mkey = KDB.KDB02CtrlBtn.As3SW3Mkey;
                KDB.KDB02CtrlBtn.Akey = KDB.KDB02CtrlBtn.As3SW3Akey;
                KDB.KDB02CtrlBtn.Bkey = KDB.KDB02CtrlBtn.As3SW3Bkey;
                KDB.KDB02CtrlBtn.Rkey = KDB.KDB02CtrlBtn.As3SW3Rkey;
                KDB.KDB02CtrlBtn.Pkey = KDB.KDB02CtrlBtn.As3SW3Pkey;
                KDB.KDB02CtrlBtn.Manu = KDB.KDB02CtrlBtn.As3SW3Manu;
                KDB.KDB02CtrlBtn.HHei = KDB.KDB02CtrlBtn.As3SW3HHei;
                KDB.KDB02CtrlBtn.MHei = KDB.KDB02CtrlBtn.As3SW3MHei;
                KDB.KDB02CtrlBtn.HHe2 = KDB.KDB02CtrlBtn.As3SW3HHe2;
                KDB.KDB02CtrlBtn.MHe2 = KDB.KDB02CtrlBtn.As3SW3MHe2;
            }
        }
        // On the Title01 and Ending scenes, only SkipCube is moved, to the P key position. Every
        // other scene needs all five KeyImage objects present.
        if (Application.loadedLevelName == "Title01" || Application.loadedLevelName == "Ending") {
            GameObject.Find("SkipCube").transform.position = KDB.KDB01CtrlImg.Pkey;
        } else {
            GameObject.Find("KeyImageH").transform.position = KDB.KDB01CtrlImg.Hkey;
            GameObject.Find("KeyImageA").transform.position = KDB.KDB01CtrlImg.Akey;
            GameObject.Find("KeyImageB").transform.position = KDB.KDB01CtrlImg.Bkey;
            GameObject.Find("KeyImageP").transform.position = KDB.KDB01CtrlImg.Pkey;
            GameObject.Find("KeyImageR").transform.position = KDB.KDB01CtrlImg.Rkey;
            // SW 1–3 use the plain materials and SW 4 and above use the variants whose names end
            // in 1, so each position set appears in two looks.
            if (KDB.KDB01CtrlImg.SW <= 3) {
                GameObject.Find("KeyImageH").GetComponent<Renderer>().material = Resources.Load("KeyImage/keyHoukouD", typeof(Material)) as Material;
                GameObject.Find("KeyImageA").GetComponent<Renderer>().material = Resources.Load("KeyImage/keyAbutton", typeof(Material)) as Material;
                GameObject.Find("KeyImageB").GetComponent<Renderer>().material = Resources.Load("KeyImage/keyBbutton", typeof(Material)) as Material;
                GameObject.Find("KeyImageP").GetComponent<Renderer>().material = Resources.Load("KeyImage/keyPbutton", typeof(Material)) as Material;
                GameObject.Find("KeyImageR").GetComponent<Renderer>().material = Resources.Load("KeyImage/keyReset", typeof(Material)) as Material;
            }
            if (KDB.KDB01CtrlImg.SW >= 4) {
                GameObject.Find("KeyImageH").GetComponent<Renderer>().material = Resources.Load("KeyImage/keyHoukouD1", typeof(Material)) as Material;
                GameObject.Find("KeyImageA").GetComponent<Renderer>().material = Resources.Load("KeyImage/keyAbutton1", typeof(Material)) as Material;
                GameObject.Find("KeyImageB").GetComponent<Renderer>().material = Resources.Load("KeyImage/keyBbutton1", typeof(Material)) as Material;
                GameObject.Find("KeyImageP").GetComponent<Renderer>().material = Resources.Load("KeyImage/keyPbutton1", typeof(Material)) as Material;
                GameObject.Find("KeyImageR").GetComponent<Renderer>().material = Resources.Load("KeyImage/keyReset1", typeof(Material)) as Material;
            }
        }
        // The button rectangles are converted only after AspXSize has been set above, because each
        // of these calls centres on it.
        GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Ukey);
        GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Skey);
        GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Hkey);
        GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Mkey);
        GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Akey);
        GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Bkey);
        GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Rkey);
        GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Pkey);
        GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.Manu);
        GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.HHei);
        GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.MHei);
        GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.HHe2);
        GUIButtonPositionSettingKeyImage(KDB.KDB02CtrlBtn.MHe2);
    }
    /// <summary>
    /// Moves KDB.KDB01CtrlImg.SW forward by one, from 1 through 6 and then back to 1. Any value
    /// outside that range restarts at 1. The layout is then applied straight away. For example, SW
    /// 3 becomes 4, which keeps the same positions as 3 and swaps in the alternate materials.
    /// </summary>
    public static void CtrlPositionChange() {
        switch (KDB.KDB01CtrlImg.SW) {
            case 1:
                KDB.KDB01CtrlImg.SW = 2;
                break;
            case 2:
                KDB.KDB01CtrlImg.SW = 3;
                break;
            case 3:
                KDB.KDB01CtrlImg.SW = 4;
                break;
            case 4:
                KDB.KDB01CtrlImg.SW = 5;
                break;
            case 5:
                KDB.KDB01CtrlImg.SW = 6;
                break;
            case 6:
                KDB.KDB01CtrlImg.SW = 1;
                break;
            default:
                KDB.KDB01CtrlImg.SW = 1;
                break;
        }
        KeyImagePositionSetting();
    }
    /// <summary>
    /// Shows CslImage over one key image according to wInCmd, or fades it out when the code is 88.
    /// Codes 1–9 and −3 to −6 set a material. 0 and 10, which GamePadRtn can also return, leave the
    /// image as it is.
    /// </summary>
    public static void KeyImgDisp(short wInCmd) {
        // While KDB.LDBData01 is 1, every call becomes a fade step, whatever code the caller
        // passed.
        if (KDB.LDBData01 == 1) {
            wInCmd = 88;
        }
        // Because the test is only "not 0 and at most 4", the negative codes −3 to −6 also enter
        // this branch. Each of them is then drawn over the direction key image.
        if (wInCmd != 0 && wInCmd <= 4) {
            if (wInCmd == 1) {
                GameObject.Find("CslImage").GetComponent<Renderer>().material = Resources.Load("KeyImage/CslHoukouUp", typeof(Material)) as Material;
            }
            if (wInCmd == 2) {
                GameObject.Find("CslImage").GetComponent<Renderer>().material = Resources.Load("KeyImage/CslHoukouDw", typeof(Material)) as Material;
            }
            if (wInCmd == 3) {
                GameObject.Find("CslImage").GetComponent<Renderer>().material = Resources.Load("KeyImage/CslHoukouLf", typeof(Material)) as Material;
            }
            if (wInCmd == 4) {
                GameObject.Find("CslImage").GetComponent<Renderer>().material = Resources.Load("KeyImage/CslHoukouRh", typeof(Material)) as Material;
            }
            if (wInCmd == -3) {
                GameObject.Find("CslImage").GetComponent<Renderer>().material = Resources.Load("KeyImage/CslHoukouL1", typeof(Material)) as Material;
            }
            if (wInCmd == -4) {
                GameObject.Find("CslImage").GetComponent<Renderer>().material = Resources.Load("KeyImage/CslHoukouR1", typeof(Material)) as Material;
            }
            if (wInCmd == -5) {
                GameObject.Find("CslImage").GetComponent<Renderer>().material = Resources.Load("KeyImage/CslHoukouL2", typeof(Material)) as Material;
            }
            if (wInCmd == -6) {
                GameObject.Find("CslImage").GetComponent<Renderer>().material = Resources.Load("KeyImage/CslHoukouR2", typeof(Material)) as Material;
            }
            // CslImage copies KeyImageH's layer, position and scale, with z reduced by 10 so that
            // it sits apart from the key image in depth. The early return skips the button
            // branches below.
            int wUDLayer = GameObject.Find("KeyImageH").layer;
            Vector3 wImgPos = GameObject.Find("KeyImageH").transform.position;
            Vector3 wImgScl = GameObject.Find("KeyImageH").transform.localScale;
            wImgPos.z = wImgPos.z - 10.0f;
            GameObject.Find("CslImage").layer = wUDLayer;
            GameObject.Find("CslImage").transform.position = wImgPos;
            GameObject.Find("CslImage").transform.localScale = wImgScl;
            GameObject.Find("CslImage").GetComponent<Renderer>().enabled = true;
            return;
        }
        // Codes 5 and 6 use the same material and differ only in which key image, A or B, the
        // cursor is placed over.
        if (wInCmd == 5) {
            GameObject.Find("CslImage").GetComponent<Renderer>().material = Resources.Load("KeyImage/CslABbutton", typeof(Material)) as Material;
            int wUDLayer = GameObject.Find("KeyImageA").layer;
            Vector3 wImgPos = GameObject.Find("KeyImageA").transform.position;
            Vector3 wImgScl = GameObject.Find("KeyImageA").transform.localScale;
            wImgPos.z = wImgPos.z - 10.0f;
            GameObject.Find("CslImage").transform.position = wImgPos;
            GameObject.Find("CslImage").transform.localScale = wImgScl;
            GameObject.Find("CslImage").GetComponent<Renderer>().enabled = true;
        }
        if (wInCmd == 6) {
            GameObject.Find("CslImage").GetComponent<Renderer>().material = Resources.Load("KeyImage/CslABbutton", typeof(Material)) as Material;
            int wUDLayer = GameObject.Find("KeyImageB").layer;
            Vector3 wImgPos = GameObject.Find("KeyImageB").transform.position;
            Vector3 wImgScl = GameObject.Find("KeyImageB").transform.localScale;
            wImgPos.z = wImgPos.z - 10.0f;
            GameObject.Find("CslImage").transform.position = wImgPos;
            GameObject.Find("CslImage").transform.localScale = wImgScl;
            GameObject.Find("CslImage").GetComponent<Renderer>().enabled = true;
        }
        if (wInCmd == 7) {
            GameObject.Find("CslImage").GetComponent<Renderer>().material = Resources.Load("KeyImage/CslPbuttonRs", typeof(Material)) as Material;
            int wUDLayer = GameObject.Find("KeyImageR").layer;
            Vector3 wImgPos = GameObject.Find("KeyImageR").transform.position;
            Vector3 wImgScl = GameObject.Find("KeyImageR").transform.localScale;
            wImgPos.z = wImgPos.z - 10.0f;
            GameObject.Find("CslImage").transform.position = wImgPos;
            GameObject.Find("CslImage").transform.localScale = wImgScl;
            GameObject.Find("CslImage").GetComponent<Renderer>().enabled = true;
        }
        // Codes 8 and 9 both sit over KeyImageP and differ only in material. Code 7 uses
        // KeyImageR.
        if (wInCmd == 8) {
            GameObject.Find("CslImage").GetComponent<Renderer>().material = Resources.Load("KeyImage/CslPbuttonKs", typeof(Material)) as Material;
            int wUDLayer = GameObject.Find("KeyImageP").layer;
            Vector3 wImgPos = GameObject.Find("KeyImageP").transform.position;
            Vector3 wImgScl = GameObject.Find("KeyImageP").transform.localScale;
            wImgPos.z = wImgPos.z - 10.0f;
            GameObject.Find("CslImage").transform.position = wImgPos;
            GameObject.Find("CslImage").transform.localScale = wImgScl;
            GameObject.Find("CslImage").GetComponent<Renderer>().enabled = true;
        }
        if (wInCmd == 9) {
            GameObject.Find("CslImage").GetComponent<Renderer>().material = Resources.Load("KeyImage/CslPbuttonHp", typeof(Material)) as Material;
            int wUDLayer = GameObject.Find("KeyImageP").layer;
            Vector3 wImgPos = GameObject.Find("KeyImageP").transform.position;
            Vector3 wImgScl = GameObject.Find("KeyImageP").transform.localScale;
            wImgPos.z = wImgPos.z - 10.0f;
            GameObject.Find("CslImage").transform.position = wImgPos;
            GameObject.Find("CslImage").transform.localScale = wImgScl;
            GameObject.Find("CslImage").GetComponent<Renderer>().enabled = true;
        }
        // Each fade call lowers alpha by 10 while the image is visible. Once it falls to 9 or
        // below, the image is hidden and alpha goes back to 255, so the next show starts fully
        // opaque. From 255, the 25th call reaches 5 and hides the image in that same call.
        if (wInCmd == 88 && GameObject.Find("CslImage").GetComponent<Renderer>().enabled == true) {
            Color32 TmpColor = (Color32) GameObject.Find("CslImage").GetComponent<Renderer>().material.color;
            if (TmpColor.a >= 10) {
                GameObject.Find("CslImage").layer = GameObject.Find("KeyImageP").layer;
                TmpColor.a = ((byte)(TmpColor.a - 10));
                GameObject.Find("CslImage").GetComponent<Renderer>().material.color = TmpColor;
            }
            if (TmpColor.a <= 9) {
                GameObject.Find("CslImage").GetComponent<Renderer>().enabled = false;
                TmpColor.a = 255;
                GameObject.Find("CslImage").GetComponent<Renderer>().material.color = TmpColor;
            }
        }
    }
    /// <summary>
    /// Puts all five key images on layer DpSW. Unity accepts only layer numbers 0–31.
    /// </summary>
    public static void KeyImageDepth(short DpSW) {
        GameObject.Find("KeyImageH").layer = DpSW;
        GameObject.Find("KeyImageA").layer = DpSW;
        GameObject.Find("KeyImageB").layer = DpSW;
        GameObject.Find("KeyImageP").layer = DpSW;
        GameObject.Find("KeyImageR").layer = DpSW;
    }
    public static void KeyImageDepthDgn(short DpSW) {
        GameObject.Find("KeyImageH").layer = DpSW;
        GameObject.Find("KeyImageA").layer = DpSW;
        GameObject.Find("KeyImageB").layer = DpSW;
        GameObject.Find("KeyImageP").layer = DpSW;
        GameObject.Find("KeyImageR").layer = DpSW;
    }
    /// <summary>
    /// Steps the shared KDB.TenCnt by 2 each call between 40 and 254 and sets a grey of that level
    /// on the object. Because the counter is shared, calling this for two objects in one frame
    /// advances the pulse twice. Starting at 40, it takes 107 calls to reach 254 and turn around.
    /// </summary>
    public static void Tenmetu(GameObject TenObj) {
        if (KDB.TenSW == 0) {
            KDB.TenCnt += 2;
            if (KDB.TenCnt >= 254) {
                KDB.TenSW = 1;
            }
        } else {
            KDB.TenCnt -= 2;
            if (KDB.TenCnt <= 40) {
                KDB.TenSW = 0;
            }
        }
        // The byte cast needs TenCnt to stay between 0 and 255. The 254 turnaround keeps an even
        // counter inside that range.
        byte clrDt = (byte) KDB.TenCnt;
        TenObj.GetComponent<Renderer>().material.color = new Color32(clrDt, clrDt, clrDt, 255);
    }
    /// <summary>
    /// Same pulse as Tenmetu, but with its own state and a floor of 120, so the object only dims to
    /// mid-grey.
    /// </summary>
    public static void TenmetuHalf(GameObject TenObj) {
        if (KDB.TenSWh == 0) {
            KDB.TenCnth += 2;
            if (KDB.TenCnth >= 254) {
                KDB.TenSWh = 1;
            }
        } else {
            KDB.TenCnth -= 2;
            if (KDB.TenCnth <= 120) {
                KDB.TenSWh = 0;
            }
        }
        byte clrDt = (byte) KDB.TenCnth;
        TenObj.GetComponent<Renderer>().material.color = new Color32(clrDt, clrDt, clrDt, 255);
    }
    /// <summary>
    /// Same range as Tenmetu, but with its own counter. The level goes into alpha as well as grey,
    /// so the object also fades toward transparent.
    /// </summary>
    public static void Tenmetu1(GameObject TenObj) {
        if (KDB.TenSW1 == 0) {
            KDB.TenCnt1 += 2;
            if (KDB.TenCnt1 >= 254) {
                KDB.TenSW1 = 1;
            }
        } else {
            KDB.TenCnt1 -= 2;
            if (KDB.TenCnt1 <= 40) {
                KDB.TenSW1 = 0;
            }
        }
        byte clrDt = (byte) KDB.TenCnt1;
        TenObj.GetComponent<Renderer>().material.color = new Color32(clrDt, clrDt, clrDt, clrDt);
    }
    /// <summary>
    /// Runs a three-pulse blink on HelYuDo over KeyImageP, driven by KDB.HelpYudoSW. Odd phases 1,
    /// 3 and 5 raise KDB.HelpYudoCnt by 3 to at least 246. Phases 2 and 4 lower it to 30 or below,
    /// and phase 6 lowers it to 20 or below. Setting the switch to 1 starts the sequence, and it
    /// ends back at 0.
    /// </summary>
    public static void HelpYudoTenmetu() {
        if (KDB.HelpYudoSW >= 1) {
            GameObject.Find("HelYuDo").GetComponent<Renderer>().material = Resources.Load("KeyImage/CslPbuttonHp", typeof(Material)) as Material;
            int HelpYudLayer = GameObject.Find("KeyImageP").layer;
            Vector3 HelpYudPos = GameObject.Find("KeyImageP").transform.position;
            Vector3 HelpYudScl = GameObject.Find("KeyImageP").transform.localScale;
            // RGB comes from CslImage's material and alpha from the counter. The alpha is set
            // before the counter steps below, so what is shown trails the counter by one step.
            Color32 HelpYudClr = (Color32) GameObject.Find("CslImage").GetComponent<Renderer>().material.color;
            HelpYudPos.z = HelpYudPos.z - 10.0f;
            HelpYudClr.a = ((byte)KDB.HelpYudoCnt);
            GameObject.Find("HelYuDo").layer = HelpYudLayer;
            GameObject.Find("HelYuDo").transform.position = HelpYudPos;
            GameObject.Find("HelYuDo").transform.localScale = HelpYudScl;
            GameObject.Find("HelYuDo").GetComponent<Renderer>().enabled = true;
            GameObject.Find("HelYuDo").GetComponent<Renderer>().material.color = HelpYudClr;
        }
        // The phase checks are separate ifs, so when a phase ends and the switch moves on, the
        // next phase's step runs in the same call. For example, reaching 246 in phase 1 also takes
        // 3 off in phase 2.
        if (KDB.HelpYudoSW == 1) {
            KDB.HelpYudoCnt += 3;
            if (KDB.HelpYudoCnt >= 246) {
                KDB.HelpYudoSW++;
            }
        }
        if (KDB.HelpYudoSW == 2) {
            KDB.HelpYudoCnt -= 3;
            if (KDB.HelpYudoCnt <= 30) {
                KDB.HelpYudoSW++;
            }
        }
        if (KDB.HelpYudoSW == 3) {
            KDB.HelpYudoCnt += 3;
            if (KDB.HelpYudoCnt >= 246) {
                KDB.HelpYudoSW++;
            }
        }
        if (KDB.HelpYudoSW == 4) {
            KDB.HelpYudoCnt -= 3;
            if (KDB.HelpYudoCnt <= 30) {
                KDB.HelpYudoSW++;
            }
        }
        if (KDB.HelpYudoSW == 5) {
            KDB.HelpYudoCnt += 3;
            if (KDB.HelpYudoCnt >= 246) {
                KDB.HelpYudoSW++;
            }
        }
        // At the end, the object is hidden and its alpha is reset to 255, so a later run starts
        // opaque. Setting the switch to 0 stops all further steps.
        if (KDB.HelpYudoSW == 6) {
            KDB.HelpYudoCnt -= 3;
            if (KDB.HelpYudoCnt <= 20) {
                Color32 HelpYudClr = (Color32) GameObject.Find("HelYuDo").GetComponent<Renderer>().material.color;
                HelpYudClr.a = 255;
                KDB.HelpYudoSW = 0;
                GameObject.Find("HelYuDo").GetComponent<Renderer>().enabled = false;
                GameObject.Find("HelYuDo").GetComponent<Renderer>().material.color = HelpYudClr;
            }
        }
    }
    /// <summary>
    /// Sets alpha to clr, truncated to a byte and expected to be 0–255, on all "GUI Text Object"
    /// texts and on HaikText, keeping each one's RGB. FdSW 1, 2 and 3 each add one more group of
    /// objects.
    /// </summary>
    public static void ObjFadeOut(short FdSW, float clr) {
        byte CfGrey = (byte) clr;
        byte CfGreyR = 0;
        byte CfGreyG = 0;
        byte CfGreyB = 0;
        GameObject[] wkTextObj = GameObject.FindGameObjectsWithTag("GUI Text Object");
        short wkTextObjLen = ((short) GameObject.FindGameObjectsWithTag("GUI Text Object").Length);
        for (short i = 0; i < wkTextObjLen; i++) {
            // RGB is read back as 0–1 floats, multiplied by 255 and truncated to bytes before
            // being rebuilt as a Color32 with the new alpha.
            CfGreyR = ((byte) (wkTextObj[i].GetComponent<GUIText>().material.color.r * (float) 255));
            CfGreyG = ((byte) (wkTextObj[i].GetComponent<GUIText>().material.color.g * (float) 255));
            CfGreyB = ((byte) (wkTextObj[i].GetComponent<GUIText>().material.color.b * (float) 255));
            wkTextObj[i].GetComponent<GUIText>().material.color = new Color32(CfGreyR, CfGreyG, CfGreyB, CfGrey);
        }
        // HaikText is handled by name, so it gets the alpha even if it is not in the tagged set.
        // The scene must contain it.
        CfGreyR = ((byte) (GameObject.Find("HaikText").GetComponent<GUIText>().material.color.r * (float) 255));
        CfGreyG = ((byte) (GameObject.Find("HaikText").GetComponent<GUIText>().material.color.g * (float) 255));
        CfGreyB = ((byte) (GameObject.Find("HaikText").GetComponent<GUIText>().material.color.b * (float) 255));
        GameObject.Find("HaikText").GetComponent<GUIText>().material.color = new Color32(CfGreyR, CfGreyG, CfGreyB, CfGrey);
        // Option 1 also fades every active object tagged "Frame" or "Cursors", using the Renderer
        // material instead of the GUIText one.
        if (FdSW == 1) {
            wkTextObj = GameObject.FindGameObjectsWithTag("Frame");
            wkTextObjLen = ((short) GameObject.FindGameObjectsWithTag("Frame").Length);
            for (short i = 0; i < wkTextObjLen; i++) {
                CfGreyR = ((byte) (wkTextObj[i].GetComponent<Renderer>().material.color.r * (float) 255));
                CfGreyG = ((byte) (wkTextObj[i].GetComponent<Renderer>().material.color.g * (float) 255));
                CfGreyB = ((byte) (wkTextObj[i].GetComponent<Renderer>().material.color.b * (float) 255));
                wkTextObj[i].GetComponent<Renderer>().material.color = new Color32(CfGreyR, CfGreyG, CfGreyB, CfGrey);
            }
            wkTextObj = GameObject.FindGameObjectsWithTag("Cursors");
            wkTextObjLen = ((short) GameObject.FindGameObjectsWithTag("Cursors").Length);
            for (short i = 0; i < wkTextObjLen; i++) {
                CfGreyR = ((byte) (wkTextObj[i].GetComponent<Renderer>().material.color.r * (float) 255));
                CfGreyG = ((byte) (wkTextObj[i].GetComponent<Renderer>().material.color.g * (float) 255));
                CfGreyB = ((byte) (wkTextObj[i].GetComponent<Renderer>().material.color.b * (float) 255));
                wkTextObj[i].GetComponent<Renderer>().material.color = new Color32(CfGreyR, CfGreyG, CfGreyB, CfGrey);
            }
        }
        // Option 2 also fades the status line texts, skipping PNmWk and PNmWkW just as
        // GUItextPositionSetting does.
        if (FdSW == 2) {
            wkTextObj = GameObject.FindGameObjectsWithTag("Ezy Status Line");
            wkTextObjLen = ((short) GameObject.FindGameObjectsWithTag("Ezy Status Line").Length);
            if (wkTextObjLen >= 1) {
                for (short i = 0; i < wkTextObjLen; i++) {
                    if (wkTextObj[i].name != "PNmWk" && wkTextObj[i].name != "PNmWkW") {
                        CfGreyR = ((byte) (wkTextObj[i].GetComponent<GUIText>().material.color.r * (float) 255));
                        CfGreyG = ((byte) (wkTextObj[i].GetComponent<GUIText>().material.color.g * (float) 255));
                        CfGreyB = ((byte) (wkTextObj[i].GetComponent<GUIText>().material.color.b * (float) 255));
                        wkTextObj[i].GetComponent<GUIText>().material.color = new Color32(CfGreyR, CfGreyG, CfGreyB, CfGrey);
                    }
                }
            }
        }
        if (FdSW == 3) {
            CfGreyR = ((byte) (GameObject.Find("SelectWaku").GetComponent<Renderer>().material.color.r * (float) 255));
            CfGreyG = ((byte) (GameObject.Find("SelectWaku").GetComponent<Renderer>().material.color.g * (float) 255));
            CfGreyB = ((byte) (GameObject.Find("SelectWaku").GetComponent<Renderer>().material.color.b * (float) 255));
            GameObject.Find("SelectWaku").GetComponent<Renderer>().material.color = new Color32(CfGreyR, CfGreyG, CfGreyB, CfGrey);
            // SelectLine is given SelectWaku's RGB rather than its own, so after this call both
            // show the same colour.
            GameObject.Find("SelectLine").GetComponent<Renderer>().material.color = new Color32(CfGreyR, CfGreyG, CfGreyB, CfGrey);
            CfGreyR = ((byte) (GameObject.Find("Cursor210").GetComponent<Renderer>().material.color.r * (float) 255));
            CfGreyG = ((byte) (GameObject.Find("Cursor210").GetComponent<Renderer>().material.color.g * (float) 255));
            CfGreyB = ((byte) (GameObject.Find("Cursor210").GetComponent<Renderer>().material.color.b * (float) 255));
            GameObject.Find("Cursor210").GetComponent<Renderer>().material.color = new Color32(CfGreyR, CfGreyG, CfGreyB, CfGrey);
        }
    }
    /// <summary>
    /// Places SaveText at reference position (870, 628), lowers its grey by 3 (stopping at 0) and
    /// returns the new level for the caller to pass back next time. At 1920×1080 that position maps
    /// to about (1618, 1060). Starting at 255, the level reaches 0 after 85 calls.
    /// </summary>
    public static short SaveTextDisp(short sClr) {
        Vector2 wSavePos = new Vector2(870, 628);
        GameObject SaveTxt = GameObject.Find("SaveText");
        GUItextPositionSetTantai(SaveTxt, wSavePos);
        sClr -= 3;
        if (sClr < 0) {
            sClr = 0;
        }
        byte sBit = ((byte) sClr);
        // This grey replaces the black that GUItextPositionSetTantai has just given SaveText.
        SaveTxt.GetComponent<GUIText>().material.color = new Color32(sBit, sBit, sBit, 255);
        return sClr;
    }
    /// <summary>
    /// Builds the save folder into KDB.SaveDataPath. First it removes the last five characters of
    /// Application.dataPath, then the last '/' and everything after it, and then adds /Documents.
    /// For example, /x/y/Game/Data becomes /x/y/Documents. On iPhone the result is replaced by
    /// persistentDataPath, and on Android by the app files directory.
    /// </summary>
    public static void SavePathGet() {
        KDB.SaveDataPath = Application.dataPath.Substring(0, Application.dataPath.Length - 5);
        KDB.SaveDataPath = KDB.SaveDataPath.Substring(0, KDB.SaveDataPath.LastIndexOf('/'));
        KDB.SaveDataPath = KDB.SaveDataPath + "/Documents";
        if (Application.platform == RuntimePlatform.IPhonePlayer) {
            KDB.SaveDataPath = Application.persistentDataPath;
        }
        if (Application.platform == RuntimePlatform.Android) {
            string fileFolder = string.Empty;
            // The files directory is obtained through JNI from Unity's current activity. The using
            // blocks release each Java reference once the path string has been read.
            using (AndroidJavaClass javaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
                using (AndroidJavaObject currentActivity = javaClass.GetStatic<AndroidJavaObject>("currentActivity")) {
                    using (AndroidJavaObject fileObject = currentActivity.Call<AndroidJavaObject>("getFilesDir")) {
                        fileFolder = fileObject.Call<string>("getCanonicalPath");
                    }
                }
            }
            KDB.SaveDataPath = fileFolder;
        }
    }
    /// <summary>
    /// In free mode, nothing is done once the save count in CDB.CDB51ETC.SW[5] has reached
    /// KDB.FreeSaveMax. Otherwise the count goes up by one before the three output calls run, in
    /// order CDB, KDB and then LDB. KDB.SaveCnt is set to 255 afterwards.
    /// </summary>
    public static void AutoSaveProc() {
        if (UDB.FreeMode && CDB.CDB51ETC.SW[5] >= KDB.FreeSaveMax) {
            return;
        }
        CDB.CDB51ETC.SW[5]++;
        CDBOutput.CDBOutputSect();
        KDBOutput.KDBOutputSect();
        KDBOutput.LDBOutputSect();
        KDB.SaveCnt = 255;
        // The count is capped at 99999999 so that it cannot keep growing.
        if (CDB.CDB51ETC.SW[5] >= 99999999) {
            CDB.CDB51ETC.SW[5] = 99999999;
        }
    }
    /// <summary>
    /// Runs sort passes for the comma-separated table IDs, in the order given. A repeated ID runs
    /// again and an unlisted number does nothing. short.Parse throws for an entry that is not a
    /// number, including the single empty entry produced by an empty string. For example, "1,2,6"
    /// sorts table 1, then 2, then 6.
    /// </summary>
    public static void ManualSaveSort(string SortDBstr) {
        string[] SaveSort = SortDBstr.Split(',');
        short SvSortLen = ((short) SaveSort.Length);
        for (short i = 0; i < SvSortLen; i++) {
            short SvtID = short.Parse(SaveSort[i]);
            if (SvtID == 1) {
                CDBSort.CDB01SortSect();
                // ID 1 sorts its table and then merges display numbers.
                CDBSort.CDB01DispNoMerge();
            }
            if (SvtID == 3) {
                CDBSort.CDB03SortSect();
            }
            if (SvtID == 5) {
                CDBSort.CDB05SortSect();
            }
            if (SvtID == 7) {
                CDBSort.CDB07SortSect();
            }
            if (SvtID == 8) {
                CDBSort.CDB08SortSect();
            }
            if (SvtID == 12) {
                CDBSort.CDB12SortSect();
            }
            if (SvtID == 20) {
                CDBSort.CDB20SortSect();
            }
            if (SvtID == 2) {
                // ID 2 first calls CDB02SortKojin for each positive ID in CDB.CDB01PC.ID, skipping
                // entries of 0 or less, and then runs the main sort.
                for (short j = ((short) CDB.CDB01PC.ID.Length), k = 0; k < j; k++) {
                    short pID = CDB.CDB01PC.ID[k];
                    if (pID <= 0) {
                        continue;
                    }
                    CDBSort.CDB02SortKojin(pID);
                }
                // The sort is called again for as long as it returns 1, and stops at the first
                // other result. ID 4 follows the same pattern below.
                short mRet = CDBSort.CDB02SortSect();
                if (mRet == 1) {
                    for (; mRet == 1; mRet = CDBSort.CDB02SortSect()) {
                    }
                }
            }
            if (SvtID == 4) {
                short mRet = CDBSort.CDB04SortSect();
                if (mRet == 1) {
                    for (; mRet == 1; mRet = CDBSort.CDB04SortSect()) {
                    }
                }
            }
            // IDs 6, 10 and 11 keep repeating while the result is 1 or more, not only while it is
            // exactly 1.
            if (SvtID == 6) {
                short mRet = CDBSort.CDB06SortSect();
                if (mRet >= 1) {
                    for (; mRet >= 1; mRet = CDBSort.CDB06SortSect()) {
                    }
                }
            }
            if (SvtID == 10) {
                short mRet = CDBSort.CDB10SortSect();
                if (mRet >= 1) {
                    for (; mRet >= 1; mRet = CDBSort.CDB10SortSect()) {
                    }
                }
            }
            if (SvtID == 11) {
                short mRet = CDBSort.CDB11SortSect();
                if (mRet >= 1) {
                    for (; mRet >= 1; mRet = CDBSort.CDB11SortSect()) {
                    }
                }
            }
        }
    }
    /// <summary>
    /// Resets UDB.Matagi to ID 0, an empty scene name and new arrays of 30 shorts, 10 ints and 10
    /// strings. The old arrays are replaced rather than cleared, and the new string slots are null.
    /// </summary>
    public static void MatagiFormat() {
        UDB.Matagi.ID = 0;
        UDB.Matagi.SceneName = string.Empty;
        UDB.Matagi.ItemShort = new short[30];
        UDB.Matagi.ItemInt = new int[10];
        UDB.Matagi.ItemString = new string[10];
    }
}
