/*
 * Handles each immediate-mode GUI pass of CJiin. It picks the cursor object for the current CtrlSW
 * screen, then turns clicks, key buttons, Inkey, the wheel and list drags into one numeric
 * inputStatus code. It acts on that code by moving cursor objects, rebuilding the list through
 * Script_Itiran, playing SEPlayer sounds and storing the confirmed code in EnterSW. CtrlSW selects
 * the screen and ErrorSW switches to dismiss-only input. Once a choice is stored, EnterSW or
 * KDB.QuitEntSW freeze input. Cursor slots are recognised by exact world coordinates, so every
 * position written here must stay on the grid the confirm step compares against.
 */
using UnityEngine;

public partial class CJiin : MonoBehaviour
{
    /// <summary>
    /// Unity can call OnGUI several times per frame, once per GUI event such as layout, repaint,
    /// mouse or key. Counters here therefore advance per call, and GUI.Button reports a click only
    /// during the event that completes it. Before any input is read, the method returns early in
    /// three cases: help is shown, an EnterSW choice is pending, or a quit answer is pending.
    /// </summary>
    private void OnGUI()
    {
        // While KDB.HelpDispSW is true, nothing is drawn, no input is read and no counter
        // advances.
        if (KDB.HelpDispSW)
        {
            return;
        }
        // These two calls run before any early return below, so they keep running even while a
        // confirmed choice or quit answer is pending.
        CPositionSet.HelpYudoTenmetu();
        // KeyImgDisp gets 88 on every pass here. When a key button is clicked further down, it
        // gets that key's own code (1–7 or 9).
        CPositionSet.KeyImgDisp(88);
        // inputStatus is the single action code for this pass. 0 means none, 1–7 and 9 come from
        // key buttons (1 and 2 also from the wheel), 8 from KeySetProc and 10 from the EzySta
        // button. 11–138 are screen slots grouped by screen, 991 is the HikPos button and 999 is
        // error dismissal. fuBtSw marks the top screen (CtrlSW 0) and listBtSw the list screens 2,
        // 7 and 10.
        short inputStatus = 0;
        short fuBtSw = 0;
        short listBtSw = 0;
        // Cursor170 is the default, so CtrlSW 0, or any value without a branch below, uses it.
        // Screens with the same layout share a cursor. Cursor270 serves the two-column eight-slot
        // screens, Cursor580 the lists and Cursor420 the five-slot single column. Cursor140 serves
        // the three-by-five grid of screen 9.
        GameObject cursorTarget = GameObject.Find("Cursor170");
        if (CtrlSW == 1)
        {
            cursorTarget = GameObject.Find("Cursor270");
        }
        if (CtrlSW == 2)
        {
            cursorTarget = GameObject.Find("Cursor580");
        }
        if (CtrlSW == 3)
        {
            cursorTarget = GameObject.Find("Cursor420");
        }
        if (CtrlSW == 4)
        {
            cursorTarget = GameObject.Find("Cursor420");
        }
        if (CtrlSW == 5)
        {
            cursorTarget = GameObject.Find("Cursor270");
        }
        if (CtrlSW == 6)
        {
            cursorTarget = GameObject.Find("Cursor270");
        }
        if (CtrlSW == 7)
        {
            cursorTarget = GameObject.Find("Cursor580");
        }
        if (CtrlSW == 8)
        {
            cursorTarget = GameObject.Find("Cursor270");
        }
        if (CtrlSW == 9)
        {
            cursorTarget = GameObject.Find("Cursor140");
        }
        if (CtrlSW == 10)
        {
            cursorTarget = GameObject.Find("Cursor580");
        }
        if (CtrlSW == 11)
        {
            cursorTarget = GameObject.Find("Cursor420");
        }
        if (CtrlSW == 12)
        {
            cursorTarget = GameObject.Find("Cursor270");
        }
        // -999 selects the quit prompt, whose cursor is kept on x -120 or 120 further down.
        if (CtrlSW == -999)
        {
            cursorTarget = GameObject.Find("QuitCursor");
        }
        // Vector3 is a struct, so position is a copy, and changing it moves nothing until it is
        // written back to a transform. GameObject.Find returns null for an unknown name, and the
        // result is dereferenced here, so the chosen cursor object must exist in the scene.
        Vector3 position = cursorTarget.transform.position;
        // The screen cursor blinks only when there is no error. Error states 2–10 blink ErrPoint
        // instead, and state 1 blinks nothing.
        if (ErrorSW == 0)
        {
            CPositionSet.Tenmetu(cursorTarget);
        }
        if (ErrorSW == 2)
        {
            CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
        }
        if (ErrorSW == 3)
        {
            CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
        }
        if (ErrorSW == 4)
        {
            CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
        }
        if (ErrorSW == 5)
        {
            CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
        }
        if (ErrorSW == 6)
        {
            CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
        }
        if (ErrorSW == 7)
        {
            CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
        }
        if (ErrorSW == 8)
        {
            CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
        }
        if (ErrorSW == 9)
        {
            CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
        }
        if (ErrorSW == 10)
        {
            CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
        }
        // Once EnterSW holds a confirmed code of 1 or more, each later pass only adds one to
        // EnterCnt and returns. This method never lowers EnterSW, so input stays frozen here until
        // that field is set back to 0 or below.
        if (EnterSW >= 1)
        {
            EnterCnt += 1;
            return;
        }
        // While the Pkey rectangle's x (element 4) is exactly 0, the key image positions are set
        // up again on every pass.
        if (KDB.KDB02CtrlBtn.Pkey[4] == 0f)
        {
            CPositionSet.KeyImagePositionSetting();
        }
        // In each error state 1–10, a screen-sized button with empty text is drawn, so a click
        // anywhere gives 999, the dismissal code handled at the very end. The ten checks differ
        // only in the state number.
        if (ErrorSW == 1 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, this.NonSty))
        {
            inputStatus = 999;
        }
        if (ErrorSW == 2 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, NonSty))
        {
            inputStatus = 999;
        }
        if (ErrorSW == 3 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, NonSty))
        {
            inputStatus = 999;
        }
        if (ErrorSW == 4 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, NonSty))
        {
            inputStatus = 999;
        }
        if (ErrorSW == 5 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, NonSty))
        {
            inputStatus = 999;
        }
        if (ErrorSW == 6 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, NonSty))
        {
            inputStatus = 999;
        }
        if (ErrorSW == 7 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, NonSty))
        {
            inputStatus = 999;
        }
        if (ErrorSW == 8 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, NonSty))
        {
            inputStatus = 999;
        }
        if (ErrorSW == 9 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, NonSty))
        {
            inputStatus = 999;
        }
        if (ErrorSW == 10 && GUI.Button(new Rect(0f, 0f, (float)Screen.width, (float)Screen.height), string.Empty, NonSty))
        {
            inputStatus = 999;
        }
        // Each key button takes its rectangle from elements 4–7 of its KDB.KDB02CtrlBtn array,
        // which the Rect constructor reads as x, y, width and height. These buttons are drawn in
        // every state, errors included, so a key click later in the pass replaces a 999 set just
        // above.
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Ukey[4], KDB.KDB02CtrlBtn.Ukey[5], KDB.KDB02CtrlBtn.Ukey[6], KDB.KDB02CtrlBtn.Ukey[7]), string.Empty, NonSty))
        {
            inputStatus = 1;
            CPositionSet.KeyImgDisp(1);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Skey[4], KDB.KDB02CtrlBtn.Skey[5], KDB.KDB02CtrlBtn.Skey[6], KDB.KDB02CtrlBtn.Skey[7]), string.Empty, NonSty))
        {
            inputStatus = 2;
            CPositionSet.KeyImgDisp(2);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Hkey[4], KDB.KDB02CtrlBtn.Hkey[5], KDB.KDB02CtrlBtn.Hkey[6], KDB.KDB02CtrlBtn.Hkey[7]), string.Empty, NonSty))
        {
            inputStatus = 3;
            CPositionSet.KeyImgDisp(3);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Mkey[4], KDB.KDB02CtrlBtn.Mkey[5], KDB.KDB02CtrlBtn.Mkey[6], KDB.KDB02CtrlBtn.Mkey[7]), string.Empty, NonSty))
        {
            inputStatus = 4;
            CPositionSet.KeyImgDisp(4);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Akey[4], KDB.KDB02CtrlBtn.Akey[5], KDB.KDB02CtrlBtn.Akey[6], KDB.KDB02CtrlBtn.Akey[7]), string.Empty, NonSty))
        {
            inputStatus = 5;
            CPositionSet.KeyImgDisp(5);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Bkey[4], KDB.KDB02CtrlBtn.Bkey[5], KDB.KDB02CtrlBtn.Bkey[6], KDB.KDB02CtrlBtn.Bkey[7]), string.Empty, NonSty))
        {
            inputStatus = 6;
            CPositionSet.KeyImgDisp(6);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Rkey[4], KDB.KDB02CtrlBtn.Rkey[5], KDB.KDB02CtrlBtn.Rkey[6], KDB.KDB02CtrlBtn.Rkey[7]), string.Empty, NonSty))
        {
            inputStatus = 7;
            CPositionSet.KeyImgDisp(7);
        }
        if (GUI.Button(new Rect(KDB.KDB02CtrlBtn.Manu[4], KDB.KDB02CtrlBtn.Manu[5], KDB.KDB02CtrlBtn.Manu[6], KDB.KDB02CtrlBtn.Manu[7]), string.Empty, NonSty))
        {
            // The Manu button gives 9. Code 8 only comes from KeySetProc further down.
            inputStatus = 9;
            CPositionSet.KeyImgDisp(9);
        }
        // Inkey holds a key code that this method only reads and clears. Clearing it makes one key
        // press act once instead of on every later pass. With no error, it replaces any key button
        // clicked in the same pass; in an error state, any key becomes 999.
        if (ErrorSW == 0 && Inkey != 0)
        {
            inputStatus = Inkey;
            // Reset right after use so the same code is not taken again by the next OnGUI call.
            Inkey = 0;
        }
        if (ErrorSW >= 1 && Inkey != 0)
        {
            inputStatus = 999;
            Inkey = 0;
        }
        // With UDB.DebugSW set, JinOfsGP is printed as a label at (100, 20).
        if (UDB.DebugSW)
        {
            GUI.Label(new Rect(100f, 20f, 200f, 20f), "JinOfsGP:" + this.JinOfsGP);
        }
        // On the top screen, six slot buttons map to 11–16. fuBtSw then enables the EzySta and
        // HikPos buttons and the HaikText label further down. Screen buttons are checked after
        // Inkey, so a click here replaces a key code from the same pass.
        if (CtrlSW == 0 && ErrorSW == 0)
        {
            fuBtSw = 1;
            if (GUI.Button(new Rect(Btn01T[4], Btn01T[5], Btn01T[6], Btn01T[7]), string.Empty, NonSty))
            {
                inputStatus = 11;
            }
            if (GUI.Button(new Rect(Btn02T[4], Btn02T[5], Btn02T[6], Btn02T[7]), string.Empty, NonSty))
            {
                inputStatus = 12;
            }
            if (GUI.Button(new Rect(Btn03T[4], Btn03T[5], Btn03T[6], Btn03T[7]), string.Empty, NonSty))
            {
                inputStatus = 13;
            }
            if (GUI.Button(new Rect(Btn04T[4], Btn04T[5], Btn04T[6], Btn04T[7]), string.Empty, NonSty))
            {
                inputStatus = 14;
            }
            if (GUI.Button(new Rect(Btn05T[4], Btn05T[5], Btn05T[6], Btn05T[7]), string.Empty, NonSty))
            {
                inputStatus = 15;
            }
            if (GUI.Button(new Rect(Btn06T[4], Btn06T[5], Btn06T[6], Btn06T[7]), string.Empty, NonSty))
            {
                inputStatus = 16;
            }
        }
        // Screens 1, 5, 6, 8 and 12 reuse the same eight BtOf rectangles, and only the code base
        // differs (21, 51, 61, 81, 131). The matching handler further down decides from the GuOf
        // label colours whether a slot is accepted.
        if (CtrlSW == 1 && ErrorSW == 0)
        {
            if (GUI.Button(new Rect(BtOf1B[4], BtOf1B[5], BtOf1B[6], BtOf1B[7]), string.Empty, NonSty))
            {
                inputStatus = 21;
            }
            if (GUI.Button(new Rect(BtOf2B[4], BtOf2B[5], BtOf2B[6], BtOf2B[7]), string.Empty, NonSty))
            {
                inputStatus = 22;
            }
            if (GUI.Button(new Rect(BtOf3B[4], BtOf3B[5], BtOf3B[6], BtOf3B[7]), string.Empty, NonSty))
            {
                inputStatus = 23;
            }
            if (GUI.Button(new Rect(BtOf4B[4], BtOf4B[5], BtOf4B[6], BtOf4B[7]), string.Empty, NonSty))
            {
                inputStatus = 24;
            }
            if (GUI.Button(new Rect(BtOf5B[4], BtOf5B[5], BtOf5B[6], BtOf5B[7]), string.Empty, NonSty))
            {
                inputStatus = 25;
            }
            if (GUI.Button(new Rect(BtOf6B[4], BtOf6B[5], BtOf6B[6], BtOf6B[7]), string.Empty, NonSty))
            {
                inputStatus = 26;
            }
            if (GUI.Button(new Rect(BtOf7B[4], BtOf7B[5], BtOf7B[6], BtOf7B[7]), string.Empty, NonSty))
            {
                inputStatus = 27;
            }
            if (GUI.Button(new Rect(BtOf8B[4], BtOf8B[5], BtOf8B[6], BtOf8B[7]), string.Empty, NonSty))
            {
                inputStatus = 28;
            }
        }
        // List screen with codes 31–37. The wheel and row buttons are active for mouse input, or
        // for touch when the list fits in six rows. Touch on a longer list goes through the slide
        // logic in the else branch below instead, which scrolls on drags and picks a row on
        // release.
        if (CtrlSW == 2 && ErrorSW == 0)
        {
            listBtSw = 1;
            if (mouseSW || (!mouseSW && HnListLen <= 6))
            {
                // The wheel value becomes one step at ±0.2, and both wheel fields are zeroed so
                // the same movement is not read again next pass. For example, 0.3 gives code 1
                // once, and both fields then read 0.
                if (InpWhlUpDw >= 0.2f)
                {
                    inputStatus = 1;
                    InpWhl = 0f;
                    InpWhlUpDw = 0f;
                }
                if (InpWhlUpDw <= -0.2f)
                {
                    inputStatus = 2;
                    InpWhl = 0f;
                    InpWhlUpDw = 0f;
                }
                // Rows BLst01–BLst06 map to 31–36. Whether a row holds an entry is checked later
                // against the LtObjNm labels, not here.
                if (GUI.Button(new Rect(BLst01[4], BLst01[5], BLst01[6], BLst01[7]), string.Empty, NonSty))
                {
                    inputStatus = 31;
                }
                if (GUI.Button(new Rect(BLst02[4], BLst02[5], BLst02[6], BLst02[7]), string.Empty, NonSty))
                {
                    inputStatus = 32;
                }
                if (GUI.Button(new Rect(BLst03[4], BLst03[5], BLst03[6], BLst03[7]), string.Empty, NonSty))
                {
                    inputStatus = 33;
                }
                if (GUI.Button(new Rect(BLst04[4], BLst04[5], BLst04[6], BLst04[7]), string.Empty, NonSty))
                {
                    inputStatus = 34;
                }
                if (GUI.Button(new Rect(BLst05[4], BLst05[5], BLst05[6], BLst05[7]), string.Empty, NonSty))
                {
                    inputStatus = 35;
                }
                if (GUI.Button(new Rect(BLst06[4], BLst06[5], BLst06[6], BLst06[7]), string.Empty, NonSty))
                {
                    inputStatus = 36;
                }
            }
            // BLstRt is outside the six-row gate, so it can be clicked on long touch lists too.
            if (GUI.Button(new Rect(BLstRt[4], BLstRt[5], BLstRt[6], BLstRt[7]), string.Empty, NonSty))
            {
                inputStatus = 37;
            }
        }
        // Screens 3 and 4 share the five BtTr rectangles and produce the same codes 41–45.
        if (CtrlSW >= 3 && CtrlSW <= 4 && ErrorSW == 0)
        {
            if (GUI.Button(new Rect(BtTr1T[4], BtTr1T[5], BtTr1T[6], BtTr1T[7]), string.Empty, NonSty))
            {
                inputStatus = 41;
            }
            if (GUI.Button(new Rect(BtTr2T[4], BtTr2T[5], BtTr2T[6], BtTr2T[7]), string.Empty, NonSty))
            {
                inputStatus = 42;
            }
            if (GUI.Button(new Rect(BtTr3T[4], BtTr3T[5], BtTr3T[6], BtTr3T[7]), string.Empty, NonSty))
            {
                inputStatus = 43;
            }
            if (GUI.Button(new Rect(BtTr4T[4], BtTr4T[5], BtTr4T[6], BtTr4T[7]), string.Empty, NonSty))
            {
                inputStatus = 44;
            }
            if (GUI.Button(new Rect(BtTr5T[4], BtTr5T[5], BtTr5T[6], BtTr5T[7]), string.Empty, NonSty))
            {
                inputStatus = 45;
            }
        }
        // Screen 5 uses the eight BtOf rectangles with codes 51–58.
        if (CtrlSW == 5 && ErrorSW == 0)
        {
            if (GUI.Button(new Rect(BtOf1B[4], BtOf1B[5], BtOf1B[6], BtOf1B[7]), string.Empty, NonSty))
            {
                inputStatus = 51;
            }
            if (GUI.Button(new Rect(BtOf2B[4], BtOf2B[5], BtOf2B[6], BtOf2B[7]), string.Empty, NonSty))
            {
                inputStatus = 52;
            }
            if (GUI.Button(new Rect(BtOf3B[4], BtOf3B[5], BtOf3B[6], BtOf3B[7]), string.Empty, NonSty))
            {
                inputStatus = 53;
            }
            if (GUI.Button(new Rect(BtOf4B[4], BtOf4B[5], BtOf4B[6], BtOf4B[7]), string.Empty, NonSty))
            {
                inputStatus = 54;
            }
            if (GUI.Button(new Rect(BtOf5B[4], BtOf5B[5], BtOf5B[6], BtOf5B[7]), string.Empty, NonSty))
            {
                inputStatus = 55;
            }
            if (GUI.Button(new Rect(BtOf6B[4], BtOf6B[5], BtOf6B[6], BtOf6B[7]), string.Empty, NonSty))
            {
                inputStatus = 56;
            }
            if (GUI.Button(new Rect(BtOf7B[4], BtOf7B[5], BtOf7B[6], BtOf7B[7]), string.Empty, NonSty))
            {
                inputStatus = 57;
            }
            if (GUI.Button(new Rect(BtOf8B[4], BtOf8B[5], BtOf8B[6], BtOf8B[7]), string.Empty, NonSty))
            {
                inputStatus = 58;
            }
        }
        // Screen 6 uses the eight BtOf rectangles with codes 61–68.
        if (CtrlSW == 6 && ErrorSW == 0)
        {
            if (GUI.Button(new Rect(BtOf1B[4], BtOf1B[5], BtOf1B[6], BtOf1B[7]), string.Empty, NonSty))
            {
                inputStatus = 61;
            }
            if (GUI.Button(new Rect(BtOf2B[4], BtOf2B[5], BtOf2B[6], BtOf2B[7]), string.Empty, NonSty))
            {
                inputStatus = 62;
            }
            if (GUI.Button(new Rect(BtOf3B[4], BtOf3B[5], BtOf3B[6], BtOf3B[7]), string.Empty, NonSty))
            {
                inputStatus = 63;
            }
            if (GUI.Button(new Rect(BtOf4B[4], BtOf4B[5], BtOf4B[6], BtOf4B[7]), string.Empty, NonSty))
            {
                inputStatus = 64;
            }
            if (GUI.Button(new Rect(BtOf5B[4], BtOf5B[5], BtOf5B[6], BtOf5B[7]), string.Empty, NonSty))
            {
                inputStatus = 65;
            }
            if (GUI.Button(new Rect(BtOf6B[4], BtOf6B[5], BtOf6B[6], BtOf6B[7]), string.Empty, NonSty))
            {
                inputStatus = 66;
            }
            if (GUI.Button(new Rect(BtOf7B[4], BtOf7B[5], BtOf7B[6], BtOf7B[7]), string.Empty, NonSty))
            {
                inputStatus = 67;
            }
            if (GUI.Button(new Rect(BtOf8B[4], BtOf8B[5], BtOf8B[6], BtOf8B[7]), string.Empty, NonSty))
            {
                inputStatus = 68;
            }
        }
        // Same list layout and gate as screen 2, with codes 71–77.
        if (CtrlSW == 7 && ErrorSW == 0)
        {
            listBtSw = 1;
            if (mouseSW || (!mouseSW && HnListLen <= 6))
            {
                if (this.InpWhlUpDw >= 0.2f)
                {
                    inputStatus = 1;
                    InpWhl = 0f;
                    InpWhlUpDw = 0f;
                }
                if (InpWhlUpDw <= -0.2f)
                {
                    inputStatus = 2;
                    InpWhl = 0f;
                    InpWhlUpDw = 0f;
                }
                if (GUI.Button(new Rect(BLst01[4], BLst01[5], BLst01[6], BLst01[7]), string.Empty, NonSty))
                {
                    inputStatus = 71;
                }
                if (GUI.Button(new Rect(BLst02[4], BLst02[5], BLst02[6], BLst02[7]), string.Empty, NonSty))
                {
                    inputStatus = 72;
                }
                if (GUI.Button(new Rect(BLst03[4], BLst03[5], BLst03[6], BLst03[7]), string.Empty, NonSty))
                {
                    inputStatus = 73;
                }
                if (GUI.Button(new Rect(BLst04[4], BLst04[5], BLst04[6], BLst04[7]), string.Empty, NonSty))
                {
                    inputStatus = 74;
                }
                if (GUI.Button(new Rect(BLst05[4], BLst05[5], BLst05[6], BLst05[7]), string.Empty, NonSty))
                {
                    inputStatus = 75;
                }
                if (GUI.Button(new Rect(BLst06[4], BLst06[5], BLst06[6], BLst06[7]), string.Empty, NonSty))
                {
                    inputStatus = 76;
                }
            }
            if (GUI.Button(new Rect(BLstRt[4], BLstRt[5], BLstRt[6], BLstRt[7]), string.Empty, NonSty))
            {
                inputStatus = 77;
            }
        }
        // Screen 8 uses the eight BtOf rectangles with codes 81–88.
        if (CtrlSW == 8 && ErrorSW == 0)
        {
            if (GUI.Button(new Rect(BtOf1B[4], BtOf1B[5], BtOf1B[6], BtOf1B[7]), string.Empty, NonSty))
            {
                inputStatus = 81;
            }
            if (GUI.Button(new Rect(BtOf2B[4], BtOf2B[5], BtOf2B[6], BtOf2B[7]), string.Empty, NonSty))
            {
                inputStatus = 82;
            }
            if (GUI.Button(new Rect(BtOf3B[4], BtOf3B[5], BtOf3B[6], BtOf3B[7]), string.Empty, NonSty))
            {
                inputStatus = 83;
            }
            if (GUI.Button(new Rect(BtOf4B[4], BtOf4B[5], BtOf4B[6], BtOf4B[7]), string.Empty, NonSty))
            {
                inputStatus = 84;
            }
            if (GUI.Button(new Rect(BtOf5B[4], BtOf5B[5], BtOf5B[6], BtOf5B[7]), string.Empty, NonSty))
            {
                inputStatus = 85;
            }
            if (GUI.Button(new Rect(BtOf6B[4], BtOf6B[5], BtOf6B[6], BtOf6B[7]), string.Empty, NonSty))
            {
                inputStatus = 86;
            }
            if (GUI.Button(new Rect(BtOf7B[4], BtOf7B[5], BtOf7B[6], BtOf7B[7]), string.Empty, NonSty))
            {
                inputStatus = 87;
            }
            if (GUI.Button(new Rect(BtOf8B[4], BtOf8B[5], BtOf8B[6], BtOf8B[7]), string.Empty, NonSty))
            {
                inputStatus = 88;
            }
        }
        // Screen 9 has fifteen BSsj buttons, 00 through 14, which map in order to 90–104.
        if (CtrlSW == 9 && ErrorSW == 0)
        {
            if (GUI.Button(new Rect(BSsj00[4], BSsj00[5], BSsj00[6], BSsj00[7]), string.Empty, NonSty))
            {
                inputStatus = 90;
            }
            if (GUI.Button(new Rect(BSsj01[4], BSsj01[5], BSsj01[6], BSsj01[7]), string.Empty, NonSty))
            {
                inputStatus = 91;
            }
            if (GUI.Button(new Rect(BSsj02[4], BSsj02[5], BSsj02[6], BSsj02[7]), string.Empty, NonSty))
            {
                inputStatus = 92;
            }
            if (GUI.Button(new Rect(BSsj03[4], BSsj03[5], BSsj03[6], BSsj03[7]), string.Empty, NonSty))
            {
                inputStatus = 93;
            }
            if (GUI.Button(new Rect(BSsj04[4], BSsj04[5], BSsj04[6], BSsj04[7]), string.Empty, NonSty))
            {
                inputStatus = 94;
            }
            if (GUI.Button(new Rect(BSsj05[4], BSsj05[5], BSsj05[6], BSsj05[7]), string.Empty, NonSty))
            {
                inputStatus = 95;
            }
            if (GUI.Button(new Rect(BSsj06[4], BSsj06[5], BSsj06[6], BSsj06[7]), string.Empty, NonSty))
            {
                inputStatus = 96;
            }
            if (GUI.Button(new Rect(BSsj07[4], BSsj07[5], BSsj07[6], BSsj07[7]), string.Empty, NonSty))
            {
                inputStatus = 97;
            }
            if (GUI.Button(new Rect(BSsj08[4], BSsj08[5], BSsj08[6], BSsj08[7]), string.Empty, NonSty))
            {
                inputStatus = 98;
            }
            if (GUI.Button(new Rect(BSsj09[4], BSsj09[5], BSsj09[6], BSsj09[7]), string.Empty, NonSty))
            {
                inputStatus = 99;
            }
            if (GUI.Button(new Rect(BSsj10[4], BSsj10[5], BSsj10[6], BSsj10[7]), string.Empty, NonSty))
            {
                inputStatus = 100;
            }
            if (GUI.Button(new Rect(BSsj11[4], BSsj11[5], BSsj11[6], BSsj11[7]), string.Empty, NonSty))
            {
                inputStatus = 101;
            }
            if (GUI.Button(new Rect(BSsj12[4], BSsj12[5], BSsj12[6], BSsj12[7]), string.Empty, NonSty))
            {
                inputStatus = 102;
            }
            if (GUI.Button(new Rect(BSsj13[4], BSsj13[5], BSsj13[6], BSsj13[7]), string.Empty, NonSty))
            {
                inputStatus = 103;
            }
            if (GUI.Button(new Rect(BSsj14[4], BSsj14[5], BSsj14[6], BSsj14[7]), string.Empty, NonSty))
            {
                inputStatus = 104;
            }
        }
        // Same list layout and gate as screen 2, with codes 111–117.
        if (CtrlSW == 10 && ErrorSW == 0)
        {
            listBtSw = 1;
            if (mouseSW || (!mouseSW && HnListLen <= 6))
            {
                if (InpWhlUpDw >= 0.2f)
                {
                    inputStatus = 1;
                    InpWhl = 0f;
                    InpWhlUpDw = 0f;
                }
                if (InpWhlUpDw <= -0.2f)
                {
                    inputStatus = 2;
                    InpWhl = 0f;
                    InpWhlUpDw = 0f;
                }
                if (GUI.Button(new Rect(BLst01[4], BLst01[5], BLst01[6], BLst01[7]), string.Empty, NonSty))
                {
                    inputStatus = 111;
                }
                if (GUI.Button(new Rect(BLst02[4], BLst02[5], BLst02[6], BLst02[7]), string.Empty, NonSty))
                {
                    inputStatus = 112;
                }
                if (GUI.Button(new Rect(BLst03[4], BLst03[5], BLst03[6], BLst03[7]), string.Empty, NonSty))
                {
                    inputStatus = 113;
                }
                if (GUI.Button(new Rect(BLst04[4], BLst04[5], BLst04[6], BLst04[7]), string.Empty, NonSty))
                {
                    inputStatus = 114;
                }
                if (GUI.Button(new Rect(BLst05[4], BLst05[5], BLst05[6], BLst05[7]), string.Empty, NonSty))
                {
                    inputStatus = 115;
                }
                if (GUI.Button(new Rect(BLst06[4], BLst06[5], BLst06[6], BLst06[7]), string.Empty, NonSty))
                {
                    inputStatus = 116;
                }
            }
            if (GUI.Button(new Rect(BLstRt[4], BLstRt[5], BLstRt[6], BLstRt[7]), string.Empty, NonSty))
            {
                inputStatus = 117;
            }
        }
        // Screen 11 reuses the BtTr rectangles of screens 3 and 4, with codes 121–125.
        if (CtrlSW == 11 && ErrorSW == 0)
        {
            if (GUI.Button(new Rect(BtTr1T[4], BtTr1T[5], BtTr1T[6], BtTr1T[7]), string.Empty, NonSty))
            {
                inputStatus = 121;
            }
            if (GUI.Button(new Rect(BtTr2T[4], BtTr2T[5], BtTr2T[6], BtTr2T[7]), string.Empty, NonSty))
            {
                inputStatus = 122;
            }
            if (GUI.Button(new Rect(BtTr3T[4], BtTr3T[5], BtTr3T[6], BtTr3T[7]), string.Empty, NonSty))
            {
                inputStatus = 123;
            }
            if (GUI.Button(new Rect(BtTr4T[4], BtTr4T[5], BtTr4T[6], BtTr4T[7]), string.Empty, NonSty))
            {
                inputStatus = 124;
            }
            if (GUI.Button(new Rect(BtTr5T[4], BtTr5T[5], BtTr5T[6], BtTr5T[7]), string.Empty, NonSty))
            {
                inputStatus = 125;
            }
        }
        // Screen 12 uses the eight BtOf rectangles with codes 131–138.
        if (CtrlSW == 12 && ErrorSW == 0)
        {
            if (GUI.Button(new Rect(BtOf1B[4], BtOf1B[5], BtOf1B[6], BtOf1B[7]), string.Empty, NonSty))
            {
                inputStatus = 131;
            }
            if (GUI.Button(new Rect(BtOf2B[4], BtOf2B[5], BtOf2B[6], BtOf2B[7]), string.Empty, NonSty))
            {
                inputStatus = 132;
            }
            if (GUI.Button(new Rect(BtOf3B[4], BtOf3B[5], BtOf3B[6], BtOf3B[7]), string.Empty, NonSty))
            {
                inputStatus = 133;
            }
            if (GUI.Button(new Rect(BtOf4B[4], BtOf4B[5], BtOf4B[6], BtOf4B[7]), string.Empty, NonSty))
            {
                inputStatus = 134;
            }
            if (GUI.Button(new Rect(BtOf5B[4], BtOf5B[5], BtOf5B[6], BtOf5B[7]), string.Empty, NonSty))
            {
                inputStatus = 135;
            }
            if (GUI.Button(new Rect(BtOf6B[4], BtOf6B[5], BtOf6B[6], BtOf6B[7]), string.Empty, NonSty))
            {
                inputStatus = 136;
            }
            if (GUI.Button(new Rect(BtOf7B[4], BtOf7B[5], BtOf7B[6], BtOf7B[7]), string.Empty, NonSty))
            {
                inputStatus = 137;
            }
            if (GUI.Button(new Rect(BtOf8B[4], BtOf8B[5], BtOf8B[6], BtOf8B[7]), string.Empty, NonSty))
            {
                inputStatus = 138;
            }
        }
        // Quit prompt. No screen slot buttons are drawn for -999, so inputStatus here comes from
        // the key buttons, Inkey or the error button. The answer goes into KDB.QuitEntSW (1 or 2)
        // rather than EnterSW, and this branch always returns.
        if (CtrlSW == -999)
        {
            // Once an answer is stored, later passes only count KDB.QuitEntCnt and return, so the
            // answer sound below plays just once.
            if (KDB.QuitEntSW >= 1)
            {
                KDB.QuitEntCnt += 1;
                return;
            }
            // A click on EndYs stores 1 and a click on EndNo stores 2, directly.
            if (GUI.Button(new Rect(KDB.EndYs[4], KDB.EndYs[5], KDB.EndYs[6], KDB.EndYs[7]), string.Empty, NonSty))
            {
                KDB.QuitEntSW = 1;
            }
            if (GUI.Button(new Rect(KDB.EndNo[4], KDB.EndNo[5], KDB.EndNo[6], KDB.EndNo[7]), string.Empty, NonSty))
            {
                KDB.QuitEntSW = 2;
            }
            // Keyboard path: the cursor's x, kept at -120 or 120, decides the answer. Codes 3 and
            // 4 flip its sign, so either code moves the cursor from -120 to 120 and back. Code 5
            // confirms the side under the cursor (-120 gives 1, 120 gives 2), and code 6 gives 2
            // on either side. Any other code rewrites the cursor with its old x.
            if (inputStatus != 0)
            {
                float valu = GameObject.Find("QuitCursor").transform.position.x;
                if (inputStatus == 3 || inputStatus == 4)
                {
                    valu *= -1f;
                }
                if (inputStatus == 3 || inputStatus == 4)
                {
                    GameObject.Find("SEPlayer").SendMessage("SE03Play");
                }
                if (inputStatus == 5 && valu == -120f)
                {
                    KDB.QuitEntSW = 1;
                }
                if (inputStatus == 5 && valu == 120f)
                {
                    KDB.QuitEntSW = 2;
                }
                if (inputStatus == 6 && valu == -120f)
                {
                    KDB.QuitEntSW = 2;
                }
                if (inputStatus == 6 && valu == 120f)
                {
                    KDB.QuitEntSW = 2;
                }
                // y and z are fixed here, so the cursor is placed on the prompt row at y -25 and z
                // -120.
                GameObject.Find("QuitCursor").transform.position = new Vector3(valu, -25f, -120f);
            }
            // The cursor snaps to the chosen side, so a mouse click on EndYs or EndNo also moves
            // it there.
            if (KDB.QuitEntSW == 1)
            {
                GameObject.Find("QuitCursor").transform.position = new Vector3(-120f, -25f, -120f);
            }
            if (KDB.QuitEntSW == 2)
            {
                GameObject.Find("QuitCursor").transform.position = new Vector3(120f, -25f, -120f);
            }
            // Code 6 plays SE02, and any other route that stored an answer, a click included,
            // plays SE01. A stored answer here must come from this pass, since the branch returned
            // early if one already existed.
            if (KDB.QuitEntSW >= 1 && inputStatus != 6)
            {
                GameObject.Find("SEPlayer").SendMessage("SE01Play");
            }
            if (KDB.QuitEntSW >= 1 && inputStatus == 6)
            {
                GameObject.Find("SEPlayer").SendMessage("SE02Play");
            }
            return;
        }
        else
        {
            // Drag scrolling for list screens longer than the six visible rows. ySiten is the drag
            // start and ySyuten the current pointer y, both in GUI coordinates. They are fields
            // because one drag spans many passes.
            if (listBtSw == 1 && HnListLen > 6)
            {
                short orgPos = HnListPos;
                // moveBit is one eighth of the screen height, using integer division; for example,
                // a height of 1080 gives 135. Each full moveBit of drag scrolls the list by one
                // row.
                short moveBit = (short)(Screen.height / 8);
                // upY stays 0 unless a touch ends in this pass, in which case it holds the release
                // y used for row selection below.
                float upY = 0f;
                if (!mouseSW && Input.touchCount > 0)
                {
                    // Input.GetTouch(0) throws when there are no touches, so it is read only while
                    // touchCount is above zero. The y
                    // value is flipped to match GUI coordinates, where y runs top to bottom.
                    Vector3 touch = Input.GetTouch(0).position;
                    touch.y = (float)Screen.height - touch.y;
                    // Touches are tracked only inside the CllSLD rectangle (x, y, width, height in
                    // elements 4–7). Touches outside it leave ySiten and ySyuten as they were.
                    if (this.CllSLD[4] <= touch.x && this.CllSLD[4] + this.CllSLD[6] >= touch.x && this.CllSLD[5] <= touch.y && this.CllSLD[5] + this.CllSLD[7] >= touch.y)
                    {
                        if (Input.touchCount > 0)
                        {
                            // first touch
                            if (Input.GetTouch(0).phase == TouchPhase.Began)
                            {
                                // Both ends start at the touch, so the drag distance is 0. yMoveSw
                                // = 0 records that this touch has not scrolled yet, so its release
                                // may still count as a tap.
                                this.ySyuten = (this.ySiten = touch.y);
                                this.yMoveSw = 0;
                            }
                        }
                        if (Input.touchCount > 0)
                        {
                            // slide
                            if (Input.GetTouch(0).phase == TouchPhase.Moved)
                            {
                                // Only the current point follows the finger. ySiten stays as the
                                // reference until the scroll code below shifts it.
                                this.ySyuten = touch.y;
                            }
                        }
                        if (Input.touchCount > 0)
                        {
                            // release
                            if (Input.GetTouch(0).phase == TouchPhase.Ended)
                            {
                                // Zeroing both ends makes their difference 0, so the scroll checks
                                // below stop moving the list after the release.
                                this.ySyuten = (this.ySiten = 0f);
                                upY = touch.y;
                            }
                        }
                    }
                }
                if (mouseSW)
                {
                    // Input.mousePosition counts y from the bottom, so it is flipped like the
                    // touch y. Pressing sets the start, and holding the button updates the current
                    // point.
                    Vector3 mouse = Input.mousePosition;
                    mouse.y = (float)Screen.height - mouse.y;
                    if (Input.GetMouseButtonDown(0))
                    {
                        this.ySiten = mouse.y;
                    }
                    if (Input.GetMouseButton(0))
                    {
                        this.ySyuten = mouse.y;
                    }
                }
                // A pointer above its start (smaller GUI y) moves HnListPos forward one row. The
                // start then moves one moveBit toward the pointer, so the leftover distance
                // carries over. With moveBit 100 and a 250 drag, the next passes give +1, +1, and
                // then the remaining 50 does nothing. The test is strict, so a distance of exactly
                // 100 does not scroll.
                if (this.ySiten > this.ySyuten)
                {
                    this.yMoveByo = this.ySiten - this.ySyuten;
                    if (this.yMoveByo > moveBit)
                    {
                        this.HnListPos += 1;
                        this.ySiten -= moveBit;
                        // yMoveSw = 1 marks the current touch as a drag, so its release will not
                        // also select a row.
                        this.yMoveSw = 1;
                    }
                }
                // Mirror case: a pointer below its start moves HnListPos back one row per pass,
                // with the same carry-over of the leftover distance.
                if (this.ySiten < this.ySyuten)
                {
                    this.yMoveByo = this.ySyuten - this.ySiten;
                    if (this.yMoveByo > moveBit)
                    {
                        this.HnListPos -= 1;
                        this.ySiten += moveBit;
                        this.yMoveSw = 1;
                    }
                }
                // The new position is clamped to 0 through HnListLen-6, the first row of the last
                // full page. HnListLen is above 6 here, so that bound is at least 1. For example,
                // with 10 entries a position pushed to 5 is set back to 4. The rows are then
                // rebuilt; nothing is sent if the position did not change.
                if (this.HnListPos != orgPos)
                {
                    if (this.HnListPos < 0)
                    {
                        this.HnListPos = 0;
                    }
                    if (this.HnListPos > this.HnListLen - 6)
                    {
                        this.HnListPos = (short)(this.HnListLen - 6);
                    }
                    // The message argument joins 1, the new HnListPos and HnListSnd with commas.
                    GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "1,"+HnListPos+","+HnListSnd);
                }
                // status
                if (!mouseSW && inputStatus == 0 && this.yMoveSw == 0)
                {
                    // Touch tap selection runs only when no other input gave a code and the touch
                    // has not scrolled. The release y is matched against the vertical bands of
                    // BLst01–06 (y in element 5, height in element 7); x is ignored. Where bands
                    // overlap, the later row wins.
                    short slideEntNo = 0;
                    if (BLst01[5] <= upY && BLst01[5] + BLst01[7] >= upY)
                    {
                        slideEntNo = 1;
                    }
                    if (BLst02[5] <= upY && BLst02[5] + BLst02[7] >= upY)
                    {
                        slideEntNo = 2;
                    }
                    if (BLst03[5] <= upY && BLst03[5] + BLst03[7] >= upY)
                    {
                        slideEntNo = 3;
                    }
                    if (BLst04[5] <= upY && BLst04[5] + BLst04[7] >= upY)
                    {
                        slideEntNo = 4;
                    }
                    if (BLst05[5] <= upY && BLst05[5] + BLst05[7] >= upY)
                    {
                        slideEntNo = 5;
                    }
                    if (BLst06[5] <= upY && BLst06[5] + BLst06[7] >= upY)
                    {
                        slideEntNo = 6;
                    }
                    // Row numbers 1–6 are shifted into the current list screen's range: 31–36,
                    // 71–76 or 111–116. The return slot cannot be reached by this tap path.
                    if (CtrlSW == 2 && slideEntNo >= 1)
                    {
                        inputStatus = (short)(slideEntNo + 30);
                    }
                    if (CtrlSW == 7 && slideEntNo >= 1)
                    {
                        inputStatus = (short)(slideEntNo + 70);
                    }
                    if (CtrlSW == 10 && slideEntNo >= 1)
                    {
                        inputStatus = (short)(slideEntNo + 110);
                    }
                }
            }
            // On the top screen without error, the EzySta button gives 10. CEzyStDisp is sent to
            // Script_EzyStatus on every such pass, not only on a click.
            if (ErrorSW == 0 && fuBtSw == 1)
            {
                if (GUI.Button(new Rect(EzySta[4], EzySta[5], EzySta[6], EzySta[7]), string.Empty, NonSty))
                {
                    inputStatus = 10;
                }
                GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
            }
            // Off the list screens, wheel movement is discarded so it cannot build up and fire as
            // a step on the next list screen.
            if (listBtSw == 0 && InpWhlUpDw != 0f)
            {
                InpWhl = 0f;
                InpWhlUpDw = 0f;
            }
            // The HikPos button exists only on the top screen without error and gives 991. When
            // KDB.WireFrameSW is 1, that code is turned back to 0.
            if (ErrorSW == 0 && fuBtSw == 1 && GUI.Button(new Rect(HikPos[4], HikPos[5], HikPos[6], HikPos[7]), string.Empty, NonSty))
            {
                inputStatus = 991;
            }
            if (KDB.WireFrameSW == 1 && inputStatus == 991)
            {
                inputStatus = 0;
            }
            // HaikText gets a fixed label on the top screen and is emptied elsewhere. The
            // WireFrameSW check runs last, so it overrides the top-screen text.
            if (fuBtSw == 1)
            {
                GameObject.Find("HaikText").GetComponent<GUIText>().text = "背景表示／可";
            }
            if (fuBtSw != 1)
            {
                GameObject.Find("HaikText").GetComponent<GUIText>().text = string.Empty;
            }
            if (KDB.WireFrameSW == 1)
            {
                GameObject.Find("HaikText").GetComponent<GUIText>().text = string.Empty;
            }
            // KeySetProc is called on each pass that reaches here, and a result of 8 replaces
            // every other code from this pass.
            if (KeySetProc() == 8)
            {
                inputStatus = 8;
            }
            // With no code, the pass returns without any sound.
            if (inputStatus == 0)
            {
                return;
            }
            // Code 1 (Ukey, Inkey or the wheel) adds 80 to the cursor y. Grid slots are 80 apart
            // at whole-number values, so the exact == comparisons used later keep matching.
            if (inputStatus == 1)
            {
                if (CtrlSW == 0 || CtrlSW == 1 || CtrlSW == 3 || CtrlSW == 4 || CtrlSW == 5 || CtrlSW == 6 || CtrlSW == 8 || CtrlSW == 9 || CtrlSW == 11 || CtrlSW == 12)
                {
                    // dot change
                    position.y += 80f;
                    // Past the highest row, each screen wraps to its lowest. On screen 0 at 220,
                    // 220 + 80 = 300 > 220, so the cursor goes to 60. Screens 1, 5, 6, 8 and 12
                    // use rows -100 to 140; screens 3, 4, 9 and 11 use rows -255 to 65. x is left
                    // unchanged.
                    if (CtrlSW == 0 && position.y > 220f)
                    {
                        position.y = 60f;
                    }
                    if (CtrlSW == 1 && position.y > 140f)
                    {
                        position.y = -100f;
                    }
                    if (CtrlSW == 3 && position.y > 65f)
                    {
                        position.y = -255f;
                    }
                    if (CtrlSW == 4 && position.y > 65f)
                    {
                        position.y = -255f;
                    }
                    if (CtrlSW == 5 && position.y > 140f)
                    {
                        position.y = -100f;
                    }
                    if (CtrlSW == 6 && position.y > 140f)
                    {
                        position.y = -100f;
                    }
                    if (CtrlSW == 8 && position.y > 140f)
                    {
                        position.y = -100f;
                    }
                    if (CtrlSW == 9 && position.y > 65f)
                    {
                        position.y = -255f;
                    }
                    if (CtrlSW == 11 && position.y > 65f)
                    {
                        position.y = -255f;
                    }
                    if (CtrlSW == 12 && position.y > 140f)
                    {
                        position.y = -100f;
                    }
                    // The copy is written back to the cursor chosen for this screen at the top.
                    cursorTarget.transform.position = position;
                }
                // List rows run from 232 at the top down to -168, with the BLstRt slot on its own
                // at -267 below them.
                if (CtrlSW == 2 || CtrlSW == 7 || CtrlSW == 10)
                {
                    // list change
                    if (position.y == 232f)
                    {
                        // At the top row, the list scrolls back one entry and the cursor stays
                        // put. If the first entry is already shown, the cursor wraps to the -267
                        // slot instead.
                        if (HnListPos == 0)
                        {
                            GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, -110f);
                        }
                        else
                        {
                            HnListPos -= 1;
                            GameObject.Find("Cursor580").transform.position = new Vector3(-5f, 232f, -110f);
                            GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "1,"+HnListPos+","+HnListSnd);
                        }
                    }
                    else
                    {
                        // From the -267 slot, the cursor wraps to the bottom row and the list
                        // jumps to its last page, HnListLen-6, raised to 0 for short lists. For
                        // example, 4 entries give -2, which becomes 0.
                        if (position.y == -267f)
                        {
                            GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -168f, -110f);
                            this.HnListPos = (short)(this.HnListLen - 6);
                            if (this.HnListPos < 0)
                            {
                                this.HnListPos = 0;
                            }
                            GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "1,"+HnListPos+","+HnListSnd);
                            // Only the local copy changes here, because Cursor580 was already
                            // written directly just above.
                            position.y = -168f;
                        }
                        else
                        {
                            // From any middle row, the cursor just moves up one slot.
                            position.y += 80f;
                            cursorTarget.transform.position = position;
                        }
                    }
                    // Blank rows are skipped upward, using the transform's real position because
                    // the branches above write Cursor580 directly. The checks run in order and
                    // each can feed the next, so a run of empty rows is crossed in one pass. With
                    // three entries, coming from -267 to -168, rows 6, 5 and 4 are blank, so y
                    // goes to -88, -8 and stops at 72. This runs only while the cursor's z is
                    // -110.
                    Vector3 poseS = GameObject.Find("Cursor580").transform.position;
                    if (poseS.z == -110f)
                    {
                        if (poseS.y == -168f && GameObject.Find("I061a").GetComponent<GUIText>().text == string.Empty)
                        {
                            poseS.y = -88f;
                        }
                        if (poseS.y == -88f && GameObject.Find("I051a").GetComponent<GUIText>().text == string.Empty)
                        {
                            poseS.y = -8f;
                        }
                        if (poseS.y == -8f && GameObject.Find("I041a").GetComponent<GUIText>().text == string.Empty)
                        {
                            poseS.y = 72f;
                        }
                        if (poseS.y == 72f && GameObject.Find("I031a").GetComponent<GUIText>().text == string.Empty)
                        {
                            poseS.y = 152f;
                        }
                        if (poseS.y == 152f && GameObject.Find("I021a").GetComponent<GUIText>().text == string.Empty)
                        {
                            poseS.y = 232f;
                        }
                        // If the cursor reaches the top row and that row is blank, it goes on to
                        // the -267 slot.
                        if (poseS.y == 232f && GameObject.Find("I011a").GetComponent<GUIText>().text == string.Empty)
                        {
                            poseS.y = -267f;
                        }
                        GameObject.Find("Cursor580").transform.position = poseS;
                    }
                }
                // Each code 1 press plays SE03, even when nothing moved, and returns before the
                // confirm handlers.
                GameObject.Find("SEPlayer").SendMessage("SE03Play");
                return;
            }
            // Code 2 mirrors code 1: y goes down 80, and each screen's lowest row wraps to its
            // highest. On screen 0, 60 - 80 = -20 < 60 gives 220.
            if (inputStatus == 2)
            {
                if (CtrlSW == 0 || CtrlSW == 1 || CtrlSW == 3 || CtrlSW == 4 || CtrlSW == 5 || CtrlSW == 6 || CtrlSW == 8 || CtrlSW == 9 || CtrlSW == 11 || CtrlSW == 12)
                {
                    // dot change
                    position.y -= 80f;
                    if (CtrlSW == 0 && position.y < 60f)
                    {
                        position.y = 220f;
                    }
                    if (CtrlSW == 1 && position.y < -100f)
                    {
                        position.y = 140f;
                    }
                    if (CtrlSW == 3 && position.y < -255f)
                    {
                        position.y = 65f;
                    }
                    if (CtrlSW == 4 && position.y < -255f)
                    {
                        position.y = 65f;
                    }
                    if (CtrlSW == 5 && position.y < -100f)
                    {
                        position.y = 140f;
                    }
                    if (CtrlSW == 6 && position.y < -100f)
                    {
                        position.y = 140f;
                    }
                    if (CtrlSW == 8 && position.y < -100f)
                    {
                        position.y = 140f;
                    }
                    if (CtrlSW == 9 && position.y < -255f)
                    {
                        position.y = 65f;
                    }
                    if (CtrlSW == 11 && position.y < -255f)
                    {
                        position.y = 65f;
                    }
                    if (CtrlSW == 12 && position.y < -100f)
                    {
                        position.y = 140f;
                    }
                    cursorTarget.transform.position = position;
                }
                if (CtrlSW == 2 || CtrlSW == 7 || CtrlSW == 10)
                {
                    // list change
                    if (position.y == -168f)
                    {
                        // At the bottom row, the list scrolls forward while entries remain.
                        // HnListPos > HnListLen - 7 means the last page is already shown; with 10
                        // entries, position 4 > 3, so the cursor drops to the -267 slot. Otherwise
                        // the list advances, and the cursor is written at y -168 with z 100.
                        if (HnListPos > HnListLen - 7)
                        {
                            GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -267f, -110f);
                        }
                        else
                        {
                            HnListPos += 1;
                            GameObject.Find("Cursor580").transform.position = new Vector3(-5f, -168f, 100f);
                            GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "1,"+HnListPos+","+HnListSnd);
                        }
                    }
                    else
                    {
                        if (position.y == -267f)
                        {
                            // From the -267 slot, the list returns to its first entry and the
                            // cursor goes to the top row.
                            HnListPos = 0;
                            GameObject.Find("Cursor580").transform.position = new Vector3(-5f, 232f, -110f);
                            GameObject.Find("Script_Itiran").SendMessage("ItiranCreate", "1,"+HnListPos+","+HnListSnd);
                        }
                        else
                        {
                            position.y -= 80f;
                            cursorTarget.transform.position = position;
                        }
                    }
                    // if blank > search
                    Vector3 poseS2 = GameObject.Find("Cursor580").transform.position;
                    // Downward blank skip, the same cascade as for code 1 in the opposite order
                    // and with no z check. With two entries, a cursor moved from 152 to 72 finds
                    // rows 3–6 blank and lands on -267.
                    if (poseS2.y == 232f && GameObject.Find("I011a").GetComponent<GUIText>().text == string.Empty)
                    {
                        poseS2.y = 152f;
                    }
                    if (poseS2.y == 152f && GameObject.Find("I021a").GetComponent<GUIText>().text == string.Empty)
                    {
                        poseS2.y = 72f;
                    }
                    if (poseS2.y == 72f && GameObject.Find("I031a").GetComponent<GUIText>().text == string.Empty)
                    {
                        poseS2.y = -8f;
                    }
                    if (poseS2.y == -8f && GameObject.Find("I041a").GetComponent<GUIText>().text == string.Empty)
                    {
                        poseS2.y = -88f;
                    }
                    if (poseS2.y == -88f && GameObject.Find("I051a").GetComponent<GUIText>().text == string.Empty)
                    {
                        poseS2.y = -168f;
                    }
                    if (poseS2.y == -168f && GameObject.Find("I061a").GetComponent<GUIText>().text == string.Empty)
                    {
                        poseS2.y = -267f;
                    }
                    GameObject.Find("Cursor580").transform.position = poseS2;
                }
                // As with code 1, SE03 plays and the pass ends.
                GameObject.Find("SEPlayer").SendMessage("SE03Play");
                return;
            }
            // Code 3 moves the cursor sideways. Each check reads the unchanged copy position, not
            // the moved transform, so only one branch fires per pass. Screen 0 and the eight-slot
            // screens toggle between two columns (±85 or ±135). Screen 9 cycles three columns: 140
            // goes to 0, 0 to -140, and -140 wraps to 140. Screens without a case only get the
            // sound.
            if (inputStatus == 3)
            {
                if (CtrlSW == 0 && position.x == -85f)
                {
                    // The top screen's columns are x -85 and 85. The cursor keeps its y and gets z
                    // -110.
                    GameObject.Find("Cursor170").transform.position = new Vector3(85f, position.y, -110f);
                }
                if (CtrlSW == 0 && position.x == 85f)
                {
                    GameObject.Find("Cursor170").transform.position = new Vector3(-85f, position.y, -110f);
                }
                if (CtrlSW == 1 && position.x == -135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(135f, position.y, -110f);
                }
                if (CtrlSW == 1 && position.x == 135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(-135f, position.y, -110f);
                }
                if (CtrlSW == 5 && position.x == -135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(135f, position.y, -110f);
                }
                if (CtrlSW == 5 && position.x == 135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(-135f, position.y, -110f);
                }
                if (CtrlSW == 6 && position.x == -135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(135f, position.y, -110f);
                }
                if (CtrlSW == 6 && position.x == 135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(-135f, position.y, -110f);
                }
                if (CtrlSW == 8 && position.x == -135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(135f, position.y, -110f);
                }
                if (CtrlSW == 8 && position.x == 135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(-135f, position.y, -110f);
                }
                // Screen 9's cursor uses z -150, unlike the -110 of the other screens.
                if (CtrlSW == 9 && position.x == -140f)
                {
                    GameObject.Find("Cursor140").transform.position = new Vector3(140f, position.y, -150f);
                }
                if (CtrlSW == 9 && position.x == 0f)
                {
                    GameObject.Find("Cursor140").transform.position = new Vector3(-140f, position.y, -150f);
                }
                if (CtrlSW == 9 && position.x == 140f)
                {
                    GameObject.Find("Cursor140").transform.position = new Vector3(0f, position.y, -150f);
                }
                if (CtrlSW == 12 && position.x == -135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(135f, position.y, -110f);
                }
                if (CtrlSW == 12 && position.x == 135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(-135f, position.y, -110f);
                }
                GameObject.Find("SEPlayer").SendMessage("SE03Play");
                return;
            }
            // Code 4 matches code 3 except on screen 9, which cycles the other way: -140 goes to
            // 0, 0 to 140, and 140 wraps to -140. On two-column screens, codes 3 and 4 do the same
            // toggle.
            if (inputStatus == 4)
            {
                if (CtrlSW == 0 && position.x == -85f)
                {
                    GameObject.Find("Cursor170").transform.position = new Vector3(85f, position.y, -110f);
                }
                if (CtrlSW == 0 && position.x == 85f)
                {
                    GameObject.Find("Cursor170").transform.position = new Vector3(-85f, position.y, -110f);
                }
                if (CtrlSW == 1 && position.x == -135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(135f, position.y, -110f);
                }
                if (CtrlSW == 1 && position.x == 135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(-135f, position.y, -110f);
                }
                if (CtrlSW == 5 && position.x == -135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(135f, position.y, -110f);
                }
                if (CtrlSW == 5 && position.x == 135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(-135f, position.y, -110f);
                }
                if (CtrlSW == 6 && position.x == -135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(135f, position.y, -110f);
                }
                if (CtrlSW == 6 && position.x == 135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(-135f, position.y, -110f);
                }
                if (CtrlSW == 8 && position.x == -135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(135f, position.y, -110f);
                }
                if (CtrlSW == 8 && position.x == 135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(-135f, position.y, -110f);
                }
                if (CtrlSW == 9 && position.x == -140f)
                {
                    GameObject.Find("Cursor140").transform.position = new Vector3(0f, position.y, -150f);
                }
                if (CtrlSW == 9 && position.x == 0f)
                {
                    GameObject.Find("Cursor140").transform.position = new Vector3(140f, position.y, -150f);
                }
                if (CtrlSW == 9 && position.x == 140f)
                {
                    GameObject.Find("Cursor140").transform.position = new Vector3(-140f, position.y, -150f);
                }
                if (CtrlSW == 12 && position.x == -135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(135f, position.y, -110f);
                }
                if (CtrlSW == 12 && position.x == 135f)
                {
                    GameObject.Find("Cursor270").transform.position = new Vector3(-135f, position.y, -110f);
                }
                GameObject.Find("SEPlayer").SendMessage("SE03Play");
                return;
            }
            // Code 5 confirms the slot under the cursor by turning its exact x and y into the code
            // a click on that slot would give. There is no return, so the matching range handler
            // below runs in this same pass. If the cursor matches no slot, inputStatus stays 5,
            // which no handler takes, and the pass ends without effect.
            if (inputStatus == 5)
            {
                // Top screen: x -85 gives 11–13 and x 85 gives 14–16, for rows 220, 140 and 60.
                if (CtrlSW == 0 && position.x == -85f && position.y == 220f)
                {
                    inputStatus = 11;
                }
                if (CtrlSW == 0 && position.x == -85f && position.y == 140f)
                {
                    inputStatus = 12;
                }
                if (CtrlSW == 0 && position.x == -85f && position.y == 60f)
                {
                    inputStatus = 13;
                }
                if (CtrlSW == 0 && position.x == 85f && position.y == 220f)
                {
                    inputStatus = 14;
                }
                if (CtrlSW == 0 && position.x == 85f && position.y == 140f)
                {
                    inputStatus = 15;
                }
                if (CtrlSW == 0 && position.x == 85f && position.y == 60f)
                {
                    inputStatus = 16;
                }
                // Eight-slot screens: at x -135, rows 140, 60 and -20 give slots 1–3, and at x 135
                // they give slots 4–6. Row -100 gives slot 7 on the left and slot 8 on the right.
                if (CtrlSW == 1 && position.x == -135f && position.y == 140f)
                {
                    inputStatus = 21;
                }
                if (CtrlSW == 1 && position.x == -135f && position.y == 60f)
                {
                    inputStatus = 22;
                }
                if (CtrlSW == 1 && position.x == -135f && position.y == -20f)
                {
                    inputStatus = 23;
                }
                if (CtrlSW == 1 && position.x == 135f && position.y == 140f)
                {
                    inputStatus = 24;
                }
                if (CtrlSW == 1 && position.x == 135f && position.y == 60f)
                {
                    inputStatus = 25;
                }
                if (CtrlSW == 1 && position.x == 135f && position.y == -20f)
                {
                    inputStatus = 26;
                }
                if (CtrlSW == 1 && position.x == -135f && position.y == -100f)
                {
                    inputStatus = 27;
                }
                if (CtrlSW == 1 && position.x == 135f && position.y == -100f)
                {
                    inputStatus = 28;
                }
                // List screens match on y only. Rows 232 down to -168 are entries 1–6, and -267 is
                // the return slot.
                if (CtrlSW == 2 && position.y == 232f)
                {
                    inputStatus = 31;
                }
                if (CtrlSW == 2 && position.y == 152f)
                {
                    inputStatus = 32;
                }
                if (CtrlSW == 2 && position.y == 72f)
                {
                    inputStatus = 33;
                }
                if (CtrlSW == 2 && position.y == -8f)
                {
                    inputStatus = 34;
                }
                if (CtrlSW == 2 && position.y == -88f)
                {
                    inputStatus = 35;
                }
                if (CtrlSW == 2 && position.y == -168f)
                {
                    inputStatus = 36;
                }
                if (CtrlSW == 2 && position.y == -267f)
                {
                    inputStatus = 37;
                }
                // Five-slot screens match on y only: 65, -15, -95, -175 and -255 give 41–45.
                if (CtrlSW >= 3 && CtrlSW <= 4 && position.y == 65f)
                {
                    inputStatus = 41;
                }
                if (CtrlSW >= 3 && CtrlSW <= 4 && position.y == -15f)
                {
                    inputStatus = 42;
                }
                if (CtrlSW >= 3 && CtrlSW <= 4 && position.y == -95f)
                {
                    inputStatus = 43;
                }
                if (CtrlSW >= 3 && CtrlSW <= 4 && position.y == -175f)
                {
                    inputStatus = 44;
                }
                if (CtrlSW >= 3 && CtrlSW <= 4 && position.y == -255f)
                {
                    inputStatus = 45;
                }
                if (CtrlSW == 5 && position.x == -135f && position.y == 140f)
                {
                    inputStatus = 51;
                }
                if (CtrlSW == 5 && position.x == -135f && position.y == 60f)
                {
                    inputStatus = 52;
                }
                if (CtrlSW == 5 && position.x == -135f && position.y == -20f)
                {
                    inputStatus = 53;
                }
                if (CtrlSW == 5 && position.x == 135f && position.y == 140f)
                {
                    inputStatus = 54;
                }
                if (CtrlSW == 5 && position.x == 135f && position.y == 60f)
                {
                    inputStatus = 55;
                }
                if (CtrlSW == 5 && position.x == 135f && position.y == -20f)
                {
                    inputStatus = 56;
                }
                if (CtrlSW == 5 && position.x == -135f && position.y == -100f)
                {
                    inputStatus = 57;
                }
                if (CtrlSW == 5 && position.x == 135f && position.y == -100f)
                {
                    inputStatus = 58;
                }
                if (CtrlSW == 6 && position.x == -135f && position.y == 140f)
                {
                    inputStatus = 61;
                }
                if (CtrlSW == 6 && position.x == -135f && position.y == 60f)
                {
                    inputStatus = 62;
                }
                if (CtrlSW == 6 && position.x == -135f && position.y == -20f)
                {
                    inputStatus = 63;
                }
                if (CtrlSW == 6 && position.x == 135f && position.y == 140f)
                {
                    inputStatus = 64;
                }
                if (CtrlSW == 6 && position.x == 135f && position.y == 60f)
                {
                    inputStatus = 65;
                }
                if (CtrlSW == 6 && position.x == 135f && position.y == -20f)
                {
                    inputStatus = 66;
                }
                if (CtrlSW == 6 && position.x == -135f && position.y == -100f)
                {
                    inputStatus = 67;
                }
                if (CtrlSW == 6 && position.x == 135f && position.y == -100f)
                {
                    inputStatus = 68;
                }
                if (CtrlSW == 7 && position.y == 232f)
                {
                    inputStatus = 71;
                }
                if (CtrlSW == 7 && position.y == 152f)
                {
                    inputStatus = 72;
                }
                if (CtrlSW == 7 && position.y == 72f)
                {
                    inputStatus = 73;
                }
                if (CtrlSW == 7 && position.y == -8f)
                {
                    inputStatus = 74;
                }
                if (CtrlSW == 7 && position.y == -88f)
                {
                    inputStatus = 75;
                }
                if (CtrlSW == 7 && position.y == -168f)
                {
                    inputStatus = 76;
                }
                if (CtrlSW == 7 && position.y == -267f)
                {
                    inputStatus = 77;
                }
                if (CtrlSW == 8 && position.x == -135f && position.y == 140f)
                {
                    inputStatus = 81;
                }
                if (CtrlSW == 8 && position.x == -135f && position.y == 60f)
                {
                    inputStatus = 82;
                }
                if (CtrlSW == 8 && position.x == -135f && position.y == -20f)
                {
                    inputStatus = 83;
                }
                if (CtrlSW == 8 && position.x == 135f && position.y == 140f)
                {
                    inputStatus = 84;
                }
                if (CtrlSW == 8 && position.x == 135f && position.y == 60f)
                {
                    inputStatus = 85;
                }
                if (CtrlSW == 8 && position.x == 135f && position.y == -20f)
                {
                    inputStatus = 86;
                }
                if (CtrlSW == 8 && position.x == -135f && position.y == -100f)
                {
                    inputStatus = 87;
                }
                if (CtrlSW == 8 && position.x == 135f && position.y == -100f)
                {
                    inputStatus = 88;
                }
                // Screen 9 grid: the rows at 65, -15, -95 and -175 each hold three slots at x
                // -140, 0 and 140, numbered 100–102, 97–99, 94–96 and 91–93. The bottom row at
                // -255 gives 90, 103 and 104.
                if (CtrlSW == 9 && position.x == -140f && position.y == -255f)
                {
                    inputStatus = 90;
                }
                if (CtrlSW == 9 && position.x == -140f && position.y == -175f)
                {
                    inputStatus = 91;
                }
                if (CtrlSW == 9 && position.x == 0f && position.y == -175f)
                {
                    inputStatus = 92;
                }
                if (CtrlSW == 9 && position.x == 140f && position.y == -175f)
                {
                    inputStatus = 93;
                }
                if (CtrlSW == 9 && position.x == -140f && position.y == -95f)
                {
                    inputStatus = 94;
                }
                if (CtrlSW == 9 && position.x == 0f && position.y == -95f)
                {
                    inputStatus = 95;
                }
                if (CtrlSW == 9 && position.x == 140f && position.y == -95f)
                {
                    inputStatus = 96;
                }
                if (CtrlSW == 9 && position.x == -140f && position.y == -15f)
                {
                    inputStatus = 97;
                }
                if (CtrlSW == 9 && position.x == 0f && position.y == -15f)
                {
                    inputStatus = 98;
                }
                if (CtrlSW == 9 && position.x == 140f && position.y == -15f)
                {
                    inputStatus = 99;
                }
                if (CtrlSW == 9 && position.x == -140f && position.y == 65f)
                {
                    inputStatus = 100;
                }
                if (CtrlSW == 9 && position.x == 0f && position.y == 65f)
                {
                    inputStatus = 101;
                }
                if (CtrlSW == 9 && position.x == 140f && position.y == 65f)
                {
                    inputStatus = 102;
                }
                if (CtrlSW == 9 && position.x == 0f && position.y == -255f)
                {
                    inputStatus = 103;
                }
                if (CtrlSW == 9 && position.x == 140f && position.y == -255f)
                {
                    inputStatus = 104;
                }
                if (CtrlSW == 10 && position.y == 232f)
                {
                    inputStatus = 111;
                }
                if (CtrlSW == 10 && position.y == 152f)
                {
                    inputStatus = 112;
                }
                if (CtrlSW == 10 && position.y == 72f)
                {
                    inputStatus = 113;
                }
                if (CtrlSW == 10 && position.y == -8f)
                {
                    inputStatus = 114;
                }
                if (CtrlSW == 10 && position.y == -88f)
                {
                    inputStatus = 115;
                }
                if (CtrlSW == 10 && position.y == -168f)
                {
                    inputStatus = 116;
                }
                if (CtrlSW == 10 && position.y == -267f)
                {
                    inputStatus = 117;
                }
                // Screen 11 uses the same y rows as screens 3 and 4, giving 121–125.
                if (CtrlSW == 11 && position.y == 65f)
                {
                    inputStatus = 121;
                }
                if (CtrlSW == 11 && position.y == -15f)
                {
                    inputStatus = 122;
                }
                if (CtrlSW == 11 && position.y == -95f)
                {
                    inputStatus = 123;
                }
                if (CtrlSW == 11 && position.y == -175f)
                {
                    inputStatus = 124;
                }
                if (CtrlSW == 11 && position.y == -255f)
                {
                    inputStatus = 125;
                }
                if (CtrlSW == 12 && position.x == -135f && position.y == 140f)
                {
                    inputStatus = 131;
                }
                if (CtrlSW == 12 && position.x == -135f && position.y == 60f)
                {
                    inputStatus = 132;
                }
                if (CtrlSW == 12 && position.x == -135f && position.y == -20f)
                {
                    inputStatus = 133;
                }
                if (CtrlSW == 12 && position.x == 135f && position.y == 140f)
                {
                    inputStatus = 134;
                }
                if (CtrlSW == 12 && position.x == 135f && position.y == 60f)
                {
                    inputStatus = 135;
                }
                if (CtrlSW == 12 && position.x == 135f && position.y == -20f)
                {
                    inputStatus = 136;
                }
                if (CtrlSW == 12 && position.x == -135f && position.y == -100f)
                {
                    inputStatus = 137;
                }
                if (CtrlSW == 12 && position.x == 135f && position.y == -100f)
                {
                    inputStatus = 138;
                }
            }
            // Code 6 jumps to each screen's last slot and stores that slot's code in EnterSW at
            // once, without the label checks the slot handlers below apply. Each stored value
            // equals what code 5 gives at that position; for example, screen 9 at (140, 65) gives
            // 102. SE02 plays and the pass ends.
            if (inputStatus == 6)
            {
                if (CtrlSW == 0)
                {
                    cursorTarget.transform.position = new Vector3(85f, 60f, -110f);
                    // 16 is the code of the top screen's slot at (85, 60). Like a click on slot
                    // 16, it also calls HaikeiDisplay(1).
                    EnterSW = 16;
                    HaikeiDisplay(1);
                }
                if (CtrlSW == 1)
                {
                    cursorTarget.transform.position = new Vector3(135f, -100f, -110f);
                    EnterSW = 28;
                }
                if (CtrlSW == 2)
                {
                    cursorTarget.transform.position = new Vector3(-5f, -267f, -110f);
                    EnterSW = 37;
                }
                if (CtrlSW == 3)
                {
                    cursorTarget.transform.position = new Vector3(0f, -255f, -110f);
                    EnterSW = 45;
                }
                if (CtrlSW == 4)
                {
                    cursorTarget.transform.position = new Vector3(0f, -255f, -110f);
                    EnterSW = 45;
                }
                if (CtrlSW == 5)
                {
                    cursorTarget.transform.position = new Vector3(135f, -100f, -110f);
                    EnterSW = 58;
                }
                if (CtrlSW == 6)
                {
                    cursorTarget.transform.position = new Vector3(135f, -100f, -110f);
                    EnterSW = 68;
                }
                if (CtrlSW == 7)
                {
                    cursorTarget.transform.position = new Vector3(-5f, -267f, -110f);
                    EnterSW = 77;
                }
                if (CtrlSW == 8)
                {
                    cursorTarget.transform.position = new Vector3(135f, -100f, -110f);
                    EnterSW = 88;
                }
                if (CtrlSW == 9)
                {
                    cursorTarget.transform.position = new Vector3(140f, 65f, -150f);
                    EnterSW = 102;
                }
                if (CtrlSW == 10)
                {
                    cursorTarget.transform.position = new Vector3(-5f, -267f, -110f);
                    EnterSW = 117;
                }
                if (CtrlSW == 11)
                {
                    cursorTarget.transform.position = new Vector3(0f, -255f, -110f);
                    EnterSW = 125;
                }
                if (CtrlSW == 12)
                {
                    cursorTarget.transform.position = new Vector3(135f, -100f, -110f);
                    EnterSW = 138;
                }
                GameObject.Find("SEPlayer").SendMessage("SE02Play");
                return;
            }
            // Code 7 plays SE04, and 8, 9 and 10 play SE01. Code 8 calls CtrlPositionChange and
            // leaves EnterSW alone, so input is not frozen. Codes 7, 9 and 10 are stored in
            // EnterSW.
            if (inputStatus >= 7 && inputStatus <= 10)
            {
                if (inputStatus == 7)
                {
                    GameObject.Find("SEPlayer").SendMessage("SE04Play");
                }
                if (inputStatus != 7)
                {
                    GameObject.Find("SEPlayer").SendMessage("SE01Play");
                }
                if (inputStatus == 8)
                {
                    CPositionSet.CtrlPositionChange();
                }
                if (inputStatus != 8)
                {
                    EnterSW = inputStatus;
                }
                return;
            }
            // Top-screen slots: the cursor moves to the slot first, so even a refused slot shows
            // the cursor there and plays SE01.
            if (inputStatus >= 11 && inputStatus <= 16)
            {
                if (inputStatus == 11)
                {
                    GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 220f, -110f);
                }
                if (inputStatus == 12)
                {
                    GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 140f, -110f);
                }
                if (inputStatus == 13)
                {
                    GameObject.Find("Cursor170").transform.position = new Vector3(-85f, 60f, -110f);
                }
                if (inputStatus == 14)
                {
                    GameObject.Find("Cursor170").transform.position = new Vector3(85f, 220f, -110f);
                }
                if (inputStatus == 15)
                {
                    GameObject.Find("Cursor170").transform.position = new Vector3(85f, 140f, -110f);
                }
                if (inputStatus == 16)
                {
                    GameObject.Find("Cursor170").transform.position = new Vector3(85f, 60f, -110f);
                }
                if (inputStatus == 16)
                {
                    this.HaikeiDisplay(1);
                }
                // Slots 12, 13 and 15 are refused when their Gui label's material colour equals
                // KDB.Iro[4]. inputStatus then becomes 0, and EnterSW = 0 leaves nothing pending,
                // since the freeze at the top needs 1 or more.
                if (inputStatus == 12 && GameObject.Find("Gui02B").GetComponent<GUIText>().material.color == KDB.Iro[4])
                {
                    inputStatus = 0;
                }
                if (inputStatus == 13 && GameObject.Find("Gui03B").GetComponent<GUIText>().material.color == KDB.Iro[4])
                {
                    inputStatus = 0;
                }
                if (inputStatus == 15 && GameObject.Find("Gui05B").GetComponent<GUIText>().material.color == KDB.Iro[4])
                {
                    inputStatus = 0;
                }
                GameObject.Find("SEPlayer").SendMessage("SE01Play");
                // EnterSW takes the slot code, or 0 when a colour check refused it.
                EnterSW = inputStatus;
            }
            // Eight-slot screen 1: a slot is accepted only when its GuOf label colour differs from
            // KDB.Iro[4]. The cursor moves and EnterSW is set only on acceptance, but SE01 plays
            // either way.
            if (inputStatus >= 21 && inputStatus <= 28)
            {
                bool enterOk = false;
                if (inputStatus == 21 && GameObject.Find("GuOf1B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, 140f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 22 && GameObject.Find("GuOf2B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, 60f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 23 && GameObject.Find("GuOf3B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, -20f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 24 && GameObject.Find("GuOf4B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, 140f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 25 && GameObject.Find("GuOf5B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, 60f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 26 && GameObject.Find("GuOf6B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, -20f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 27 && GameObject.Find("GuOf7B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, -100f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 28 && GameObject.Find("GuOf8B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, -100f, -110f);
                    enterOk = true;
                }
                GameObject.Find("SEPlayer").SendMessage("SE01Play");
                if (enterOk)
                {
                    EnterSW = inputStatus;
                }
            }
            // A list row is accepted only when the label named by LtObjNm for that row has text,
            // so blank rows cannot be chosen. The return slot 37 is always accepted. position
            // carries the row's cursor spot until the acceptance check.
            if (inputStatus >= 31 && inputStatus <= 37)
            {
                bool listOk = false;
                if (inputStatus == 31 && GameObject.Find(LtObjNm[0]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, 232f, -110f);
                    listOk = true;
                }
                if (inputStatus == 32 && GameObject.Find(LtObjNm[1]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, 152f, -110f);
                    listOk = true;
                }
                if (inputStatus == 33 && GameObject.Find(LtObjNm[2]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, 72f, -110f);
                    listOk = true;
                }
                if (inputStatus == 34 && GameObject.Find(LtObjNm[3]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, -8f, -110f);
                    listOk = true;
                }
                if (inputStatus == 35 && GameObject.Find(LtObjNm[4]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, -88f, -110f);
                    listOk = true;
                }
                if (inputStatus == 36 && GameObject.Find(LtObjNm[5]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, -168f, -110f);
                    listOk = true;
                }
                if (inputStatus == 37)
                {
                    position = new Vector3(-5f, -267f, -110f);
                    listOk = true;
                }
                GameObject.Find("SEPlayer").SendMessage("SE01Play");
                if (listOk)
                {
                    // For a blank row, neither the cursor nor EnterSW changes; only the sound
                    // plays.
                    cursorTarget.transform.position = position;
                    EnterSW = inputStatus;
                }
            }
            // Screens 3 and 4 move Cursor420 by name with z -100 and accept every slot.
            if (inputStatus >= 41 && inputStatus <= 45)
            {
                if (inputStatus == 41)
                {
                    GameObject.Find("Cursor420").transform.position = new Vector3(0f, 65f, -100f);
                }
                if (inputStatus == 42)
                {
                    GameObject.Find("Cursor420").transform.position = new Vector3(0f, -15f, -100f);
                }
                if (inputStatus == 43)
                {
                    GameObject.Find("Cursor420").transform.position = new Vector3(0f, -95f, -100f);
                }
                if (inputStatus == 44)
                {
                    GameObject.Find("Cursor420").transform.position = new Vector3(0f, -175f, -100f);
                }
                if (inputStatus == 45)
                {
                    GameObject.Find("Cursor420").transform.position = new Vector3(0f, -255f, -100f);
                }
                GameObject.Find("SEPlayer").SendMessage("SE01Play");
                EnterSW = inputStatus;
            }
            // Screen 5 follows the same rules as codes 21–28 and reads the same GuOf labels.
            if (inputStatus >= 51 && inputStatus <= 58)
            {
                bool enterOk = false;
                if (inputStatus == 51 && GameObject.Find("GuOf1B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, 140f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 52 && GameObject.Find("GuOf2B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, 60f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 53 && GameObject.Find("GuOf3B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, -20f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 54 && GameObject.Find("GuOf4B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, 140f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 55 && GameObject.Find("GuOf5B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, 60f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 56 && GameObject.Find("GuOf6B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, -20f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 57 && GameObject.Find("GuOf7B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, -100f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 58 && GameObject.Find("GuOf8B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, -100f, -110f);
                    enterOk = true;
                }
                GameObject.Find("SEPlayer").SendMessage("SE01Play");
                if (enterOk)
                {
                    EnterSW = inputStatus;
                }
            }
            // Screen 6 follows the same rules as codes 21–28 and reads the same GuOf labels.
            if (inputStatus >= 61 && inputStatus <= 68)
            {
                bool enterOk = false;
                if (inputStatus == 61 && GameObject.Find("GuOf1B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, 140f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 62 && GameObject.Find("GuOf2B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, 60f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 63 && GameObject.Find("GuOf3B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, -20f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 64 && GameObject.Find("GuOf4B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, 140f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 65 && GameObject.Find("GuOf5B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, 60f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 66 && GameObject.Find("GuOf6B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, -20f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 67 && GameObject.Find("GuOf7B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, -100f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 68 && GameObject.Find("GuOf8B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, -100f, -110f);
                    enterOk = true;
                }
                GameObject.Find("SEPlayer").SendMessage("SE01Play");
                if (enterOk)
                {
                    EnterSW = inputStatus;
                }
            }
            // List screen 7 follows the same acceptance rules as codes 31–37; return slot 77 is
            // always accepted.
            if (inputStatus >= 71 && inputStatus <= 77)
            {
                bool listOk = false;
                if (inputStatus == 71 && GameObject.Find(LtObjNm[0]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, 232f, -110f);
                    listOk = true;
                }
                if (inputStatus == 72 && GameObject.Find(LtObjNm[1]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, 152f, -110f);
                    listOk = true;
                }
                if (inputStatus == 73 && GameObject.Find(LtObjNm[2]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, 72f, -110f);
                    listOk = true;
                }
                if (inputStatus == 74 && GameObject.Find(LtObjNm[3]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, -8f, -110f);
                    listOk = true;
                }
                if (inputStatus == 75 && GameObject.Find(LtObjNm[4]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, -88f, -110f);
                    listOk = true;
                }
                if (inputStatus == 76 && GameObject.Find(LtObjNm[5]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, -168f, -110f);
                    listOk = true;
                }
                if (inputStatus == 77)
                {
                    position = new Vector3(-5f, -267f, -110f);
                    listOk = true;
                }
                GameObject.Find("SEPlayer").SendMessage("SE01Play");
                if (listOk)
                {
                    cursorTarget.transform.position = position;
                    EnterSW = inputStatus;
                }
            }
            // Screen 8 follows the same rules as codes 21–28 and reads the same GuOf labels.
            if (inputStatus >= 81 && inputStatus <= 88)
            {
                bool enterOk = false;
                if (inputStatus == 81 && GameObject.Find("GuOf1B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, 140f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 82 && GameObject.Find("GuOf2B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, 60f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 83 && GameObject.Find("GuOf3B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, -20f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 84 && GameObject.Find("GuOf4B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, 140f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 85 && GameObject.Find("GuOf5B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, 60f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 86 && GameObject.Find("GuOf6B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, -20f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 87 && GameObject.Find("GuOf7B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, -100f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 88 && GameObject.Find("GuOf8B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, -100f, -110f);
                    enterOk = true;
                }
                GameObject.Find("SEPlayer").SendMessage("SE01Play");
                if (enterOk)
                {
                    EnterSW = inputStatus;
                }
            }
            // Screen 9 slots are always accepted, and the cursor moves to the slot with z -150.
            if (inputStatus >= 90 && inputStatus <= 104)
            {
                if (inputStatus == 90)
                {
                    cursorTarget.transform.position = new Vector3(-140f, -255f, -150f);
                }
                if (inputStatus == 91)
                {
                    cursorTarget.transform.position = new Vector3(-140f, -175f, -150f);
                }
                if (inputStatus == 92)
                {
                    cursorTarget.transform.position = new Vector3(0f, -175f, -150f);
                }
                if (inputStatus == 93)
                {
                    cursorTarget.transform.position = new Vector3(140f, -175f, -150f);
                }
                if (inputStatus == 94)
                {
                    cursorTarget.transform.position = new Vector3(-140f, -95f, -150f);
                }
                if (inputStatus == 95)
                {
                    cursorTarget.transform.position = new Vector3(0f, -95f, -150f);
                }
                if (inputStatus == 96)
                {
                    cursorTarget.transform.position = new Vector3(140f, -95f, -150f);
                }
                if (inputStatus == 97)
                {
                    cursorTarget.transform.position = new Vector3(-140f, -15f, -150f);
                }
                if (inputStatus == 98)
                {
                    cursorTarget.transform.position = new Vector3(0f, -15f, -150f);
                }
                if (inputStatus == 99)
                {
                    cursorTarget.transform.position = new Vector3(140f, -15f, -150f);
                }
                if (inputStatus == 100)
                {
                    cursorTarget.transform.position = new Vector3(-140f, 65f, -150f);
                }
                if (inputStatus == 101)
                {
                    cursorTarget.transform.position = new Vector3(0f, 65f, -150f);
                }
                if (inputStatus == 102)
                {
                    cursorTarget.transform.position = new Vector3(140f, 65f, -150f);
                }
                if (inputStatus == 103)
                {
                    cursorTarget.transform.position = new Vector3(0f, -255f, -150f);
                }
                if (inputStatus == 104)
                {
                    cursorTarget.transform.position = new Vector3(140f, -255f, -150f);
                }
                // Slots 90–99 and 103 preset EnterCnt to three quarters of KDB.KeyResponse, cut to
                // a whole short; for example, 10 gives 7. Slots 100–102 and 104 leave EnterCnt as
                // it was, so the per-pass increments at the top continue from its current value.
                if (inputStatus >= 90 && inputStatus <= 99 || inputStatus == 103)
                {
                    // wait
                    EnterCnt = (short)(KDB.KeyResponse * 3 / 4);
                }
                GameObject.Find("SEPlayer").SendMessage("SE01Play");
                // Every slot from 90 to 104 is stored in EnterSW.
                EnterSW = inputStatus;
            }
            // List screen 10 follows the same acceptance rules as codes 31–37; return slot 117 is
            // always accepted.
            if (inputStatus >= 111 && inputStatus <= 117)
            {
                bool listOk = false;
                if (inputStatus == 111 && GameObject.Find(LtObjNm[0]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, 232f, -110f);
                    listOk = true;
                }
                if (inputStatus == 112 && GameObject.Find(LtObjNm[1]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, 152f, -110f);
                    listOk = true;
                }
                if (inputStatus == 113 && GameObject.Find(LtObjNm[2]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, 72f, -110f);
                    listOk = true;
                }
                if (inputStatus == 114 && GameObject.Find(LtObjNm[3]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, -8f, -110f);
                    listOk = true;
                }
                if (inputStatus == 115 && GameObject.Find(LtObjNm[4]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, -88f, -110f);
                    listOk = true;
                }
                if (inputStatus == 116 && GameObject.Find(LtObjNm[5]).GetComponent<GUIText>().text != string.Empty)
                {
                    position = new Vector3(-5f, -168f, -110f);
                    listOk = true;
                }
                if (inputStatus == 117)
                {
                    position = new Vector3(-5f, -267f, -110f);
                    listOk = true;
                }
                GameObject.Find("SEPlayer").SendMessage("SE01Play");
                if (listOk)
                {
                    cursorTarget.transform.position = position;
                    EnterSW = inputStatus;
                }
            }
            // Screen 11 accepts every slot and moves its own cursor with z -100.
            if (inputStatus >= 121 && inputStatus <= 125)
            {
                if (inputStatus == 121)
                {
                    cursorTarget.transform.position = new Vector3(0f, 65f, -100f);
                }
                if (inputStatus == 122)
                {
                    cursorTarget.transform.position = new Vector3(0f, -15f, -100f);
                }
                if (inputStatus == 123)
                {
                    cursorTarget.transform.position = new Vector3(0f, -95f, -100f);
                }
                if (inputStatus == 124)
                {
                    cursorTarget.transform.position = new Vector3(0f, -175f, -100f);
                }
                if (inputStatus == 125)
                {
                    cursorTarget.transform.position = new Vector3(0f, -255f, -100f);
                }
                GameObject.Find("SEPlayer").SendMessage("SE01Play");
                EnterSW = inputStatus;
            }
            // Screen 12 follows the same rules as codes 21–28 and reads the same GuOf labels.
            if (inputStatus >= 131 && inputStatus <= 138)
            {
                bool enterOk = false;
                if (inputStatus == 131 && GameObject.Find("GuOf1B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, 140f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 132 && GameObject.Find("GuOf2B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, 60f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 133 && GameObject.Find("GuOf3B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, -20f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 134 && GameObject.Find("GuOf4B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, 140f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 135 && GameObject.Find("GuOf5B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, 60f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 136 && GameObject.Find("GuOf6B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, -20f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 137 && GameObject.Find("GuOf7B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(-135f, -100f, -110f);
                    enterOk = true;
                }
                if (inputStatus == 138 && GameObject.Find("GuOf8B").GetComponent<GUIText>().material.color != KDB.Iro[4])
                {
                    cursorTarget.transform.position = new Vector3(135f, -100f, -110f);
                    enterOk = true;
                }
                GameObject.Find("SEPlayer").SendMessage("SE01Play");
                if (enterOk)
                {
                    EnterSW = inputStatus;
                }
            }
            // 991 (HikPos) and 999 (error dismissal) are both stored in EnterSW with SE01. For
            // 991, HaikeiDisplay(1) is called first.
            if (inputStatus == 991 || inputStatus == 999)
            {
                if (inputStatus == 991)
                {
                    this.HaikeiDisplay(1);
                }
                GameObject.Find("SEPlayer").SendMessage("SE01Play");
                EnterSW = inputStatus;
            }
            // Code 5 and the slot codes end here, including slots refused by a check. Codes 1–4, 6
            // and 7–10 returned earlier.
            return;
        }
    }
}
