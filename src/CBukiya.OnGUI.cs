/*
 * Turns all input on the shop screens into one action code, PSW, per OnGUI call and then acts on
 * it. CtrlSW names the current screen and ErrorSW an error step. Together they choose the cursor
 * object GP, which button rectangles are drawn, and which input is read: virtual keys, Inkey
 * codes, the mouse wheel, drags or touches. Movement codes shift a cursor on fixed coordinate
 * grids, scroll lists through Script_Itiran messages, or slide texts during a sideways swipe.
 * Selection codes place the cursor and store the code in EnterSW. While EnterSW is nonzero, every
 * call only counts EnterCnt and returns.
 */
using UnityEngine;
using System;

public partial class CBukiya : MonoBehaviour {

/// <summary>
/// Unity calls OnGUI several times per frame, once for each GUI event, so everything here must
/// tolerate repeated calls. GUI.Button returns true only on the event that completes a click. The
/// locals PSW, BBSw and YplSW start at 0 on every call. Fields such as yListPos, ySiten, xMove and
/// EnterSW keep their values between calls, and later steps depend on them.
/// </summary>
void OnGUI(){

	// While KDB.HelpDispSW is set, nothing is drawn or handled at all. Inkey is also left as it
	// is, so a pending key code is handled on the first call after help closes.
	if (KDB.HelpDispSW) { return; }

//Y--start BukiyaNPC
//B-----Tenmetu
CPositionSet.HelpYudoTenmetu();
//K-----KeyDisp
CPositionSet.KeyImgDisp((short)88);
//B-----Err
short PSW    = 0;
// BBSw becomes 1 only inside the per-screen button blocks below. It switches on the EzySta button,
// the HikPos button and the HaikText label. Those checks come after the screen blocks, so they
// must stay below them.
short BBSw   = 0;
// YplSW picks the swipe behaviour used later. It is 1 on scrolling list screens, 2 on the
// twelve-slot grid screens 21, 22, 26 and 33, and 0 where there is no swipe.
short YplSW  = 0;
// GP is the object the arrow keys move on this screen. Cursor420 is the default, used for screen
// 0, screen 25, the single-choice screen 10 and any code not listed below. Every later test on
// PosN compares against the exact coordinates at which these cursors are placed, so positions
// written by the handlers and positions tested here must match to the unit.
GameObject GP = GameObject.Find("Cursor420");
// Cursor210 serves the two-column screens 1 to 4 and the three-row single-column screens 14 to 16,
// 31, 32 and 37. Cursor290 serves the twelve-slot grids, Cursor150 the three-by-three grids 29,
// 35, 38 and 40, ErrCursor the confirm dialog 995, and QuitCursor the quit dialog -999.
if (CtrlSW >= 1 && CtrlSW <= 4 ) { GP = GameObject.Find("Cursor210"); }
if (CtrlSW >= 14 && CtrlSW <= 16 ) { GP = GameObject.Find("Cursor210"); }
if (CtrlSW >= 31 && CtrlSW <= 32 ) { GP = GameObject.Find("Cursor210"); }
if (CtrlSW >= 21 && CtrlSW <= 22 ) { GP = GameObject.Find("Cursor290"); }
if (CtrlSW == 29 || CtrlSW == 35 ) { GP = GameObject.Find("Cursor150"); }
if (CtrlSW == 38 || CtrlSW == 40 ) { GP = GameObject.Find("Cursor150"); }
// Screens 30 and 36 have no item cursor, so GP is the ErrPoint object. There, any arrow key simply
// commits code 218 or 268.
if (CtrlSW == 30 || CtrlSW == 36 ) { GP = GameObject.Find("ErrPoint"); }
if (CtrlSW == 26 ) { GP = GameObject.Find("Cursor290"); }
if (CtrlSW == 33 ) { GP = GameObject.Find("Cursor290"); }
if (CtrlSW == 37 ) { GP = GameObject.Find("Cursor210"); }
if (CtrlSW == 995) { GP = GameObject.Find("ErrCursor"); }
if (CtrlSW == -999) { GP = GameObject.Find("QuitCursor"); }
// List screens use two cursors. Cursor580 covers the five list rows, and Cursor190 covers the
// bottom button row at y -267. When the bottom row is active, Cursor580 is parked at y -267 with z
// 100, so the y of Cursor580 alone decides which cursor GP is.
if((CtrlSW>=11 && CtrlSW<=13)||(CtrlSW>=27 && CtrlSW<=28)
   ||CtrlSW==34||CtrlSW==39||CtrlSW==41)
	{
	if (GameObject.Find("Cursor580").transform.position.y != -267) {
		GP = GameObject.Find("Cursor580");
		}
	if (GameObject.Find("Cursor580").transform.position.y==-267) {
		GP = GameObject.Find("Cursor190");
		}
	}
// PosN is a copy of GP's position, taken once per call. The movement steps edit this copy and
// write it back. Where a chain of tests assigns to a cursor object rather than to PosN, as the
// sideways steps do, every test still reads the old snapshot, so one move cannot trigger the next
// line in the same chain.
Vector3 PosN   = GP.transform.position;
// NbaFc0 becomes 1 for error steps 4, 6, 7, 12, 13 and 34, which blink GP instead of ErrPoint. For
// those steps, keys keep their normal codes and the full-screen dismiss button is not drawn.
short NbaFc0   = 0;
//E-----0step
if(ErrorSW==0) {
	// At most one of the following ErrorSW tests matches per call. Step 0 (no error) blinks GP.
	// ErrorSW 1, and any value above 46, matches no test, so nothing blinks in those states.
	CPositionSet.Tenmetu(GP);
	}
//E-----1step
if(ErrorSW==2) {
	// Steps 2, 3, 5, and 8 to 46 (except 12, 13 and 34) blink the ErrPoint object and leave NbaFc0
	// at 0. Any input during those steps is therefore turned into the dismiss code 999 further
	// down.
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E-----2step
if(ErrorSW==3) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E-----3step
if(ErrorSW==4) {
	// This step blinks the screen cursor and sets NbaFc0. Keys therefore pass through with their
	// own codes even though ErrorSW is not 0. The per-screen item buttons still stay hidden,
	// because each of them requires ErrorSW 0.
	CPositionSet.Tenmetu(GP);
	NbaFc0 = 1;
	}
//E-----4step
if(ErrorSW==5) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E-----5step
if(ErrorSW==6) {
	CPositionSet.Tenmetu(GP);
	NbaFc0 = 1;
	}
//E-----6step
if(ErrorSW==7) {
	CPositionSet.Tenmetu(GP);
	NbaFc0 = 1;
	}
//E-----7step
if(ErrorSW==8 ) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E-----8step
if(ErrorSW==9 ) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E-----9step
if(ErrorSW==10) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----10step
if(ErrorSW==11) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----11step
if(ErrorSW==12) {
	CPositionSet.Tenmetu(GP);
	NbaFc0 = 1;
	}
//E----12step
if(ErrorSW==13) {
	CPositionSet.Tenmetu(GP);
	NbaFc0 = 1;
	}
//E----13step
if(ErrorSW==14) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----14step
if(ErrorSW==15) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----15step
if(ErrorSW==16) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----16step
if(ErrorSW==17) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----17step
if(ErrorSW==18) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----18step
if(ErrorSW==19) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----19step
if(ErrorSW==20) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----20step
if(ErrorSW==21) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----21step
if(ErrorSW==22) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----22step
if(ErrorSW==23) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----23step
if(ErrorSW==24) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----24step
if(ErrorSW==25) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----25step
if(ErrorSW==26) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----26step
if(ErrorSW==27) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----27step
if(ErrorSW==28) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----28step
if(ErrorSW==29) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----29step
if(ErrorSW==30) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----30step
if(ErrorSW==31) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----31step
if(ErrorSW==32) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----32step
if(ErrorSW==33) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----33step
if(ErrorSW==34) {
	CPositionSet.Tenmetu(GP);
	NbaFc0 = 1;
	}
//E----34step
if(ErrorSW==35) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----35step
if(ErrorSW==36) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----36step
if(ErrorSW==37) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----37step
if(ErrorSW==38) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----38step
if(ErrorSW==39) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----39step
if(ErrorSW==40) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----40step
if(ErrorSW==41) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----41step
if(ErrorSW==42) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----42step
if(ErrorSW==43) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----43step
if(ErrorSW==44) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----44step
if(ErrorSW==45) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}
//E----45step
if(ErrorSW==46) {
	CPositionSet.Tenmetu(GameObject.Find("ErrPoint"));
	}

//M-----Enter
if (EnterSW >= 1)    { EnterCnt++;
return;     }

//E-----0step
if (KDB.KDB02CtrlBtn.Pkey[4] == 0)
	{CPositionSet.KeyImagePositionSetting();}
//E-----0step
if (ErrorSW >= 1 && NbaFc0 == 0) {
	// During an error step without pass-through, this borderless button covers the whole screen (x
	// 0, y 0, Screen.width by Screen.height). A click or tap on it gives code 999, which the
	// closing step commits as a plain acknowledgement.
	if(GUI.Button(new Rect(
		0,
		0,
		Screen.width,
		Screen.height),
		"",NonSty)) { PSW = 999; } }

//B-----KeyPosSet_Pformation
if (GUI.Button(new Rect(
	KDB.KDB02CtrlBtn.Ukey[4],
	KDB.KDB02CtrlBtn.Ukey[5],
	KDB.KDB02CtrlBtn.Ukey[6],
	KDB.KDB02CtrlBtn.Ukey[7]),
	"",NonSty)) { PSW = 1;
	// Each virtual key rectangle comes from elements 4 to 7 of its KDB.KDB02CtrlBtn array, read as
	// x, y, width and height. On a press, KeyImgDisp is called with the key's code. Codes 1 and 2
	// step the cursor 80 units up and down, 3 and 4 step it sideways, 5 confirms, and 6 jumps to
	// and commits the screen's last item. Codes 7 and 9 are committed directly in the BScreen
	// step.
	CPositionSet.KeyImgDisp((short)1);}
if (GUI.Button(new Rect(
	KDB.KDB02CtrlBtn.Skey[4],
	KDB.KDB02CtrlBtn.Skey[5],
	KDB.KDB02CtrlBtn.Skey[6],
	KDB.KDB02CtrlBtn.Skey[7]),
	"",NonSty)) { PSW = 2;
	CPositionSet.KeyImgDisp((short)2);}
if (GUI.Button(new Rect(
	KDB.KDB02CtrlBtn.Hkey[4],
	KDB.KDB02CtrlBtn.Hkey[5],
	KDB.KDB02CtrlBtn.Hkey[6],
	KDB.KDB02CtrlBtn.Hkey[7]),
	"",NonSty)) { PSW = 3;
	CPositionSet.KeyImgDisp((short)3);}
if (GUI.Button(new Rect(
	KDB.KDB02CtrlBtn.Mkey[4],
	KDB.KDB02CtrlBtn.Mkey[5],
	KDB.KDB02CtrlBtn.Mkey[6],
	KDB.KDB02CtrlBtn.Mkey[7]),
	"",NonSty)) { PSW = 4;
	CPositionSet.KeyImgDisp((short)4);}
if (GUI.Button(new Rect(
	KDB.KDB02CtrlBtn.Akey[4],
	KDB.KDB02CtrlBtn.Akey[5],
	KDB.KDB02CtrlBtn.Akey[6],
	KDB.KDB02CtrlBtn.Akey[7]),
	"",NonSty)) { PSW = 5;
	CPositionSet.KeyImgDisp((short)5);}
if (GUI.Button(new Rect(
	KDB.KDB02CtrlBtn.Bkey[4],
	KDB.KDB02CtrlBtn.Bkey[5],
	KDB.KDB02CtrlBtn.Bkey[6],
	KDB.KDB02CtrlBtn.Bkey[7]),
	"",NonSty)) { PSW = 6;
	CPositionSet.KeyImgDisp((short)6);}
if (GUI.Button(new Rect(
	KDB.KDB02CtrlBtn.Rkey[4],
	KDB.KDB02CtrlBtn.Rkey[5],
	KDB.KDB02CtrlBtn.Rkey[6],
	KDB.KDB02CtrlBtn.Rkey[7]),
	"",NonSty)) { PSW = 7;
	CPositionSet.KeyImgDisp((short)7);}
if (GUI.Button(new Rect(
   KDB.KDB02CtrlBtn.Manu[4],
   KDB.KDB02CtrlBtn.Manu[5],
   KDB.KDB02CtrlBtn.Manu[6],
   KDB.KDB02CtrlBtn.Manu[7]),
   "",NonSty)) { PSW = 9;
   CPositionSet.KeyImgDisp((short)9);}
// These four extra rectangles exist only on list screens 11, 12, 39 and 41 and grid screens 21,
// 22, 26 and 33, and only when there is no error. They produce -3 or -4, which the swipe step
// treats as a completed swipe to one side. The two rectangles that share a code differ only in the
// number passed to KeyImgDisp.
if (CtrlSW == 11 || CtrlSW == 12 || CtrlSW == 39 || CtrlSW == 41
    || CtrlSW == 21 || CtrlSW == 22 || CtrlSW == 26 || CtrlSW == 33) {
    if (ErrorSW   == 0) {
    if (GUI.Button(new Rect(
	   KDB.KDB02CtrlBtn.HHei[4],
	   KDB.KDB02CtrlBtn.HHei[5],
	   KDB.KDB02CtrlBtn.HHei[6],
	   KDB.KDB02CtrlBtn.HHei[7]),
	   "",NonSty)) { PSW = -3;
	   CPositionSet.KeyImgDisp((short)-3);}
    if (GUI.Button(new Rect(
	   KDB.KDB02CtrlBtn.MHei[4],
	   KDB.KDB02CtrlBtn.MHei[5],
	   KDB.KDB02CtrlBtn.MHei[6],
	   KDB.KDB02CtrlBtn.MHei[7]),
	   "",NonSty)) { PSW = -4;
	   CPositionSet.KeyImgDisp((short)-4);}
    if (GUI.Button(new Rect(
	   KDB.KDB02CtrlBtn.HHe2[4],
	   KDB.KDB02CtrlBtn.HHe2[5],
	   KDB.KDB02CtrlBtn.HHe2[6],
	   KDB.KDB02CtrlBtn.HHe2[7]),
	   "",NonSty)) { PSW = -3;
	   CPositionSet.KeyImgDisp((short)-5);}
    if (GUI.Button(new Rect(
	   KDB.KDB02CtrlBtn.MHe2[4],
	   KDB.KDB02CtrlBtn.MHe2[5],
	   KDB.KDB02CtrlBtn.MHe2[6],
	   KDB.KDB02CtrlBtn.MHe2[7]),
	   "",NonSty)) { PSW = -4;
	   CPositionSet.KeyImgDisp((short)-6);}
	   }
}

//B-----KeyPosSet_Actionon
if (ErrorSW == 0 && Inkey != 0 && NbaFc0 == 0) { PSW = Inkey; Inkey = 0; }
// Inkey feeds keyboard or pad codes into the same path as the virtual keys, and it is zeroed once
// used. During an error step without pass-through, any code becomes the dismiss code 999. With
// NbaFc0 1, the code is kept, so arrows and confirm keep working.
if (ErrorSW >= 1 && Inkey != 0 && NbaFc0 == 0) { PSW = 999; Inkey = 0; }
if (ErrorSW >= 1 && Inkey != 0 && NbaFc0 == 1) { PSW = Inkey; Inkey = 0; }

//B-----Button
//E-----Start
if (CtrlSW == 0 && ErrorSW == 0) {
    // Screen 0 has seven stacked choices, Btn01T to Btn07T, giving codes 11 to 17. The BMenu step
    // maps these to Cursor420 rows from y 225 down to -255, 80 units apart. BBSw 1 also brings up
    // the status and background buttons.
    BBSw = 1;
    // As with the virtual keys, elements 4 to 7 of each array are the rectangle. The label is
    // empty and NonSty is the style, so what appears depends only on that style.
    if (GUI.Button(new Rect(Btn01T[4],Btn01T[5],Btn01T[6],Btn01T[7]),
	    "",NonSty)) {PSW = 11;}
    if (GUI.Button(new Rect(Btn02T[4],Btn02T[5],Btn02T[6],Btn02T[7]),
	    "",NonSty)) {PSW = 12;}
    if (GUI.Button(new Rect(Btn03T[4],Btn03T[5],Btn03T[6],Btn03T[7]),
	    "",NonSty)) {PSW = 13;}
    if (GUI.Button(new Rect(Btn04T[4],Btn04T[5],Btn04T[6],Btn04T[7]),
	    "",NonSty)) {PSW = 14;}
    if (GUI.Button(new Rect(Btn05T[4],Btn05T[5],Btn05T[6],Btn05T[7]),
	    "",NonSty)) {PSW = 15;}
    if (GUI.Button(new Rect(Btn06T[4],Btn06T[5],Btn06T[6],Btn06T[7]),
	    "",NonSty)) {PSW = 16;}
    if (GUI.Button(new Rect(Btn07T[4],Btn07T[5],Btn07T[6],Btn07T[7]),
	    "",NonSty)) {PSW = 17;}
	}

//E-----Ctrl1
if (CtrlSW == 1 && ErrorSW == 0) {
    // Screens 1 to 4 share the BtpC rectangles but give their own code ranges (21-28, 31-40,
    // 41-48, 51-56), so the same spot means a different item on each screen. Screens 1 and 3 skip
    // BtpC05 and BtpC10; screen 4 also skips BtpC04 and BtpC09. This keeps each screen's codes
    // contiguous and consistent with the confirm-key position table.
    BBSw = 1;
    if (GUI.Button(new Rect(BtpC01T[4],BtpC01T[5],BtpC01T[6],BtpC01T[7]),
	    "",NonSty)) {PSW = 21;}
    if (GUI.Button(new Rect(BtpC02T[4],BtpC02T[5],BtpC02T[6],BtpC02T[7]),
	    "",NonSty)) {PSW = 22;}
    if (GUI.Button(new Rect(BtpC03T[4],BtpC03T[5],BtpC03T[6],BtpC03T[7]),
	    "",NonSty)) {PSW = 23;}
    if (GUI.Button(new Rect(BtpC04T[4],BtpC04T[5],BtpC04T[6],BtpC04T[7]),
	    "",NonSty)) {PSW = 24;}
    if (GUI.Button(new Rect(BtpC06T[4],BtpC06T[5],BtpC06T[6],BtpC06T[7]),
	    "",NonSty)) {PSW = 25;}
    if (GUI.Button(new Rect(BtpC07T[4],BtpC07T[5],BtpC07T[6],BtpC07T[7]),
	    "",NonSty)) {PSW = 26;}
    if (GUI.Button(new Rect(BtpC08T[4],BtpC08T[5],BtpC08T[6],BtpC08T[7]),
	    "",NonSty)) {PSW = 27;}
    if (GUI.Button(new Rect(BtpC09T[4],BtpC09T[5],BtpC09T[6],BtpC09T[7]),
	    "",NonSty)) {PSW = 28;}
	}
//E-----Ctrl2
if (CtrlSW == 2 && ErrorSW == 0) {
    // Screen 2 uses all ten BtpC rectangles, five per column. Its left column rows lie at y 140
    // down to -180, giving codes 31 to 35, and its right column gives 36 to 40.
    BBSw = 1;
    if (GUI.Button(new Rect(BtpC01T[4],BtpC01T[5],BtpC01T[6],BtpC01T[7]),
	    "",NonSty)) {PSW = 31;}
    if (GUI.Button(new Rect(BtpC02T[4],BtpC02T[5],BtpC02T[6],BtpC02T[7]),
	    "",NonSty)) {PSW = 32;}
    if (GUI.Button(new Rect(BtpC03T[4],BtpC03T[5],BtpC03T[6],BtpC03T[7]),
	    "",NonSty)) {PSW = 33;}
    if (GUI.Button(new Rect(BtpC04T[4],BtpC04T[5],BtpC04T[6],BtpC04T[7]),
	    "",NonSty)) {PSW = 34;}
    if (GUI.Button(new Rect(BtpC05T[4],BtpC05T[5],BtpC05T[6],BtpC05T[7]),
	    "",NonSty)) {PSW = 35;}
    if (GUI.Button(new Rect(BtpC06T[4],BtpC06T[5],BtpC06T[6],BtpC06T[7]),
	    "",NonSty)) {PSW = 36;}
    if (GUI.Button(new Rect(BtpC07T[4],BtpC07T[5],BtpC07T[6],BtpC07T[7]),
	    "",NonSty)) {PSW = 37;}
    if (GUI.Button(new Rect(BtpC08T[4],BtpC08T[5],BtpC08T[6],BtpC08T[7]),
	    "",NonSty)) {PSW = 38;}
    if (GUI.Button(new Rect(BtpC09T[4],BtpC09T[5],BtpC09T[6],BtpC09T[7]),
	    "",NonSty)) {PSW = 39;}
    if (GUI.Button(new Rect(BtpC10T[4],BtpC10T[5],BtpC10T[6],BtpC10T[7]),
	    "",NonSty)) {PSW = 40;}
	}
//E-----Ctrl3
if (CtrlSW == 3 && ErrorSW == 0) {
    // Screen 3 mirrors screen 1's eight-slot layout with codes 41 to 48. Its BSearch handler
    // places GP on the same coordinates as screens 1 and 2.
    BBSw = 1;
    if (GUI.Button(new Rect(BtpC01T[4],BtpC01T[5],BtpC01T[6],BtpC01T[7]),
	    "",NonSty)) {PSW = 41;}
    if (GUI.Button(new Rect(BtpC02T[4],BtpC02T[5],BtpC02T[6],BtpC02T[7]),
	    "",NonSty)) {PSW = 42;}
    if (GUI.Button(new Rect(BtpC03T[4],BtpC03T[5],BtpC03T[6],BtpC03T[7]),
	    "",NonSty)) {PSW = 43;}
    if (GUI.Button(new Rect(BtpC04T[4],BtpC04T[5],BtpC04T[6],BtpC04T[7]),
	    "",NonSty)) {PSW = 44;}
    if (GUI.Button(new Rect(BtpC06T[4],BtpC06T[5],BtpC06T[6],BtpC06T[7]),
	    "",NonSty)) {PSW = 45;}
    if (GUI.Button(new Rect(BtpC07T[4],BtpC07T[5],BtpC07T[6],BtpC07T[7]),
	    "",NonSty)) {PSW = 46;}
    if (GUI.Button(new Rect(BtpC08T[4],BtpC08T[5],BtpC08T[6],BtpC08T[7]),
	    "",NonSty)) {PSW = 47;}
    if (GUI.Button(new Rect(BtpC09T[4],BtpC09T[5],BtpC09T[6],BtpC09T[7]),
	    "",NonSty)) {PSW = 48;}
	}
//E-----Ctrl4
if (CtrlSW == 4 && ErrorSW == 0 ) {
    // Screen 4 has three rows per column, at y 140, 60 and -20, giving codes 51 to 56. That is why
    // its up-key wrap and back-key target sit at y -20.
    BBSw = 1;
    if (GUI.Button(new Rect(BtpC01T[4],BtpC01T[5],BtpC01T[6],BtpC01T[7]),
	    "",NonSty)) {PSW = 51;}
    if (GUI.Button(new Rect(BtpC02T[4],BtpC02T[5],BtpC02T[6],BtpC02T[7]),
	    "",NonSty)) {PSW = 52;}
    if (GUI.Button(new Rect(BtpC03T[4],BtpC03T[5],BtpC03T[6],BtpC03T[7]),
	    "",NonSty)) {PSW = 53;}
    if (GUI.Button(new Rect(BtpC06T[4],BtpC06T[5],BtpC06T[6],BtpC06T[7]),
	    "",NonSty)) {PSW = 54;}
    if (GUI.Button(new Rect(BtpC07T[4],BtpC07T[5],BtpC07T[6],BtpC07T[7]),
	    "",NonSty)) {PSW = 55;}
    if (GUI.Button(new Rect(BtpC08T[4],BtpC08T[5],BtpC08T[6],BtpC08T[7]),
	    "",NonSty)) {PSW = 56;}
	}
//E-----Buy1
if (CtrlSW == 10 || CtrlSW == 30 || CtrlSW == 36) {
    // Screens 10, 30 and 36 are single-choice screens. A click anywhere gives 100, 218 or 268. The
    // arrow keys, the confirm key and the back key all lead to the same EnterSW value, so any
    // input commits.
    if (ErrorSW == 0) {
    if (CtrlSW == 10 ) {
	if (GUI.Button(new Rect(
		0,
		0,
		Screen.width,
		Screen.height),
		"",NonSty)) { PSW = 100; }
		}
    if (CtrlSW == 30 ) {
	if (GUI.Button(new Rect(
		0,
		0,
		Screen.width,
		Screen.height),
		"",NonSty)) { PSW = 218; }
		}
    if (CtrlSW == 36 ) {
	if (GUI.Button(new Rect(
		0,
		0,
		Screen.width,
		Screen.height),
		"",NonSty)) { PSW = 268; }
		}
		}
	}
//M-----Buy2
if (CtrlSW >= 11 && CtrlSW <= 13 && ErrorSW == 0) {
    // List screens 11 to 13. The wheel value in InpWhlUpDw has a dead zone of 0.2 either way: a
    // positive reading becomes key 1 (up) and a negative one key 2 (down). Both wheel fields are
    // then zeroed so the same reading is not used twice.
    BBSw = 1;
    YplSW = 1;
	// Row buttons, and the wheel, are active with a mouse, or with touch when the whole list fits
	// in five rows. For a longer touch list, the scroll code below recognises a tap on a row from
	// its release point. A drag over a row therefore never counts as a press.
	if (mouseSW || (!mouseSW && yListLen <= 5)) {
	if (InpWhlUpDw >= 0.2f) { PSW = 1; InpWhl =0;InpWhlUpDw =0; }
	if (InpWhlUpDw <=-0.2f) { PSW = 2; InpWhl =0;InpWhlUpDw =0; }

    if (GUI.Button(new Rect(BLt01A[4],BLt01A[5],BLt01A[6],BLt01A[7]),
	    "",NonSty)) {PSW = 111;}
    if (GUI.Button(new Rect(BLt02A[4],BLt02A[5],BLt02A[6],BLt02A[7]),
	    "",NonSty)) {PSW = 112;}
    if (GUI.Button(new Rect(BLt03A[4],BLt03A[5],BLt03A[6],BLt03A[7]),
	    "",NonSty)) {PSW = 113;}
    if (GUI.Button(new Rect(BLt04A[4],BLt04A[5],BLt04A[6],BLt04A[7]),
	    "",NonSty)) {PSW = 114;}
    if (GUI.Button(new Rect(BLt05A[4],BLt05A[5],BLt05A[6],BLt05A[7]),
	    "",NonSty)) {PSW = 115;}
		}
    // The three bottom-row buttons are drawn in every input mode and give 116 to 118. Their
    // handler saves Cursor580's position in yListCrs and parks that cursor before showing
    // Cursor190 under the chosen button.
    if (GUI.Button(new Rect(BLstS1[4],BLstS1[5],BLstS1[6],BLstS1[7]),
	    "",NonSty)) {PSW = 116;}
    if (GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]),
	    "",NonSty)) {PSW = 117;}
    if (GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]),
	    "",NonSty)) {PSW = 118;}
	}
//E-----Level1
if ((CtrlSW >= 14 && CtrlSW <= 16 )&& ErrorSW == 0) {
    // Screens 14 to 16 offer three single-column choices at y 20, -60 and -140, with codes 121 to
    // 123. BBSw stays 0, so no status or background button appears here.
    if (GUI.Button(new Rect(BtpS01K[4],BtpS01K[5],BtpS01K[6],BtpS01K[7]),
	    "",NonSty)) {PSW = 121;}
    if (GUI.Button(new Rect(BtpS02K[4],BtpS02K[5],BtpS02K[6],BtpS02K[7]),
	    "",NonSty)) {PSW = 122;}
    if (GUI.Button(new Rect(BtpS03K[4],BtpS03K[5],BtpS03K[6],BtpS03K[7]),
	    "",NonSty)) {PSW = 123;}
	}
//E-----Equ1
if (CtrlSW == 21 && ErrorSW == 0) {
    // Twelve-slot grid. BSel01 to BSel05 form the left column, from y 130 down to -190, giving
    // codes 131 to 135. BSel06 to BSel10 form the right column, giving 136 to 140. BSel11 and
    // BSel12 form the bottom row at y -270, giving 141 and 142. The handler commits a slot only
    // when its GSeB text is non-empty.
    YplSW = 2;
    if (GUI.Button(new Rect(BSel01[4],BSel01[5],BSel01[6],BSel01[7]),
	    "",NonSty)) { PSW = 131; }
    if (GUI.Button(new Rect(BSel02[4],BSel02[5],BSel02[6],BSel02[7]),
	    "",NonSty)) { PSW = 132; }
    if (GUI.Button(new Rect(BSel03[4],BSel03[5],BSel03[6],BSel03[7]),
	    "",NonSty)) { PSW = 133; }
    if (GUI.Button(new Rect(BSel04[4],BSel04[5],BSel04[6],BSel04[7]),
	    "",NonSty)) { PSW = 134; }
    if (GUI.Button(new Rect(BSel05[4],BSel05[5],BSel05[6],BSel05[7]),
	    "",NonSty)) { PSW = 135; }
    if (GUI.Button(new Rect(BSel06[4],BSel06[5],BSel06[6],BSel06[7]),
	    "",NonSty)) { PSW = 136; }
    if (GUI.Button(new Rect(BSel07[4],BSel07[5],BSel07[6],BSel07[7]),
	    "",NonSty)) { PSW = 137; }
    if (GUI.Button(new Rect(BSel08[4],BSel08[5],BSel08[6],BSel08[7]),
	    "",NonSty)) { PSW = 138; }
    if (GUI.Button(new Rect(BSel09[4],BSel09[5],BSel09[6],BSel09[7]),
	    "",NonSty)) { PSW = 139; }
    if (GUI.Button(new Rect(BSel10[4],BSel10[5],BSel10[6],BSel10[7]),
	    "",NonSty)) { PSW = 140; }
    if (GUI.Button(new Rect(BSel11[4],BSel11[5],BSel11[6],BSel11[7]),
	    "",NonSty)) { PSW = 141; }
    if (GUI.Button(new Rect(BSel12[4],BSel12[5],BSel12[6],BSel12[7]),
	    "",NonSty)) { PSW = 142; }
	}
//E-----Equ2
if (CtrlSW == 22 && ErrorSW == 0) {
    // Same grid as screen 21 with codes 151 to 162 and the same empty-slot rule in its handler.
    YplSW = 2;
    if (GUI.Button(new Rect(BSel01[4],BSel01[5],BSel01[6],BSel01[7]),
	    "",NonSty)) { PSW = 151; }
    if (GUI.Button(new Rect(BSel02[4],BSel02[5],BSel02[6],BSel02[7]),
	    "",NonSty)) { PSW = 152; }
    if (GUI.Button(new Rect(BSel03[4],BSel03[5],BSel03[6],BSel03[7]),
	    "",NonSty)) { PSW = 153; }
    if (GUI.Button(new Rect(BSel04[4],BSel04[5],BSel04[6],BSel04[7]),
	    "",NonSty)) { PSW = 154; }
    if (GUI.Button(new Rect(BSel05[4],BSel05[5],BSel05[6],BSel05[7]),
	    "",NonSty)) { PSW = 155; }
    if (GUI.Button(new Rect(BSel06[4],BSel06[5],BSel06[6],BSel06[7]),
	    "",NonSty)) { PSW = 156; }
    if (GUI.Button(new Rect(BSel07[4],BSel07[5],BSel07[6],BSel07[7]),
	    "",NonSty)) { PSW = 157; }
    if (GUI.Button(new Rect(BSel08[4],BSel08[5],BSel08[6],BSel08[7]),
	    "",NonSty)) { PSW = 158; }
    if (GUI.Button(new Rect(BSel09[4],BSel09[5],BSel09[6],BSel09[7]),
	    "",NonSty)) { PSW = 159; }
    if (GUI.Button(new Rect(BSel10[4],BSel10[5],BSel10[6],BSel10[7]),
	    "",NonSty)) { PSW = 160; }
    if (GUI.Button(new Rect(BSel11[4],BSel11[5],BSel11[6],BSel11[7]),
	    "",NonSty)) { PSW = 161; }
    if (GUI.Button(new Rect(BSel12[4],BSel12[5],BSel12[6],BSel12[7]),
	    "",NonSty)) { PSW = 162; }
	}
//E-----Ctrl5
if (CtrlSW == 25 && ErrorSW == 0) {
    // Screen 25 has five single-column choices from y 140 down to -180, with codes 171 to 175.
    // They are moved with the default Cursor420.
    BBSw = 1;
    if (GUI.Button(new Rect(BtpC11T[4],BtpC11T[5],BtpC11T[6],BtpC11T[7]),
	    "",NonSty)) {PSW = 171;}
    if (GUI.Button(new Rect(BtpC12T[4],BtpC12T[5],BtpC12T[6],BtpC12T[7]),
	    "",NonSty)) {PSW = 172;}
    if (GUI.Button(new Rect(BtpC13T[4],BtpC13T[5],BtpC13T[6],BtpC13T[7]),
	    "",NonSty)) {PSW = 173;}
    if (GUI.Button(new Rect(BtpC14T[4],BtpC14T[5],BtpC14T[6],BtpC14T[7]),
	    "",NonSty)) {PSW = 174;}
    if (GUI.Button(new Rect(BtpC15T[4],BtpC15T[5],BtpC15T[6],BtpC15T[7]),
	    "",NonSty)) {PSW = 175;}
	}
//E-----Equ3
if (CtrlSW == 26 && ErrorSW == 0) {
    // Screen 26 is the same twelve-slot grid with codes 181 to 192 and the same empty-slot rule.
    YplSW = 2;
    if (GUI.Button(new Rect(BSel01[4],BSel01[5],BSel01[6],BSel01[7]),
	    "",NonSty)) { PSW = 181; }
    if (GUI.Button(new Rect(BSel02[4],BSel02[5],BSel02[6],BSel02[7]),
	    "",NonSty)) { PSW = 182; }
    if (GUI.Button(new Rect(BSel03[4],BSel03[5],BSel03[6],BSel03[7]),
	    "",NonSty)) { PSW = 183; }
    if (GUI.Button(new Rect(BSel04[4],BSel04[5],BSel04[6],BSel04[7]),
	    "",NonSty)) { PSW = 184; }
    if (GUI.Button(new Rect(BSel05[4],BSel05[5],BSel05[6],BSel05[7]),
	    "",NonSty)) { PSW = 185; }
    if (GUI.Button(new Rect(BSel06[4],BSel06[5],BSel06[6],BSel06[7]),
	    "",NonSty)) { PSW = 186; }
    if (GUI.Button(new Rect(BSel07[4],BSel07[5],BSel07[6],BSel07[7]),
	    "",NonSty)) { PSW = 187; }
    if (GUI.Button(new Rect(BSel08[4],BSel08[5],BSel08[6],BSel08[7]),
	    "",NonSty)) { PSW = 188; }
    if (GUI.Button(new Rect(BSel09[4],BSel09[5],BSel09[6],BSel09[7]),
	    "",NonSty)) { PSW = 189; }
    if (GUI.Button(new Rect(BSel10[4],BSel10[5],BSel10[6],BSel10[7]),
	    "",NonSty)) { PSW = 190; }
    if (GUI.Button(new Rect(BSel11[4],BSel11[5],BSel11[6],BSel11[7]),
	    "",NonSty)) { PSW = 191; }
    if (GUI.Button(new Rect(BSel12[4],BSel12[5],BSel12[6],BSel12[7]),
	    "",NonSty)) { PSW = 192; }
	}
//M-----Sell1
if (CtrlSW >= 27 && CtrlSW <= 28 && ErrorSW == 0) {
    // Screens 27 and 28 use the list layout with codes 201 to 208. The swipe step later sets YplSW
    // back to 0 for them, so they scroll and take taps like the other lists but never start a
    // sideways swipe.
    BBSw = 1;
    YplSW = 1;
	if (mouseSW || (!mouseSW && yListLen <= 5)) {
	if (InpWhlUpDw >= 0.2f) { PSW = 1; InpWhl =0;InpWhlUpDw =0; }
	if (InpWhlUpDw <=-0.2f) { PSW = 2; InpWhl =0;InpWhlUpDw =0; }

    if (GUI.Button(new Rect(BLt01A[4],BLt01A[5],BLt01A[6],BLt01A[7]),
	    "",NonSty)) {PSW = 201;}
    if (GUI.Button(new Rect(BLt02A[4],BLt02A[5],BLt02A[6],BLt02A[7]),
	    "",NonSty)) {PSW = 202;}
    if (GUI.Button(new Rect(BLt03A[4],BLt03A[5],BLt03A[6],BLt03A[7]),
	    "",NonSty)) {PSW = 203;}
    if (GUI.Button(new Rect(BLt04A[4],BLt04A[5],BLt04A[6],BLt04A[7]),
	    "",NonSty)) {PSW = 204;}
    if (GUI.Button(new Rect(BLt05A[4],BLt05A[5],BLt05A[6],BLt05A[7]),
	    "",NonSty)) {PSW = 205;}
		}
    if (GUI.Button(new Rect(BLstS1[4],BLstS1[5],BLstS1[6],BLstS1[7]),
	    "",NonSty)) {PSW = 206;}
    if (GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]),
	    "",NonSty)) {PSW = 207;}
    if (GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]),
	    "",NonSty)) {PSW = 208;}
	}
//E-----Level2
if (CtrlSW == 29 && ErrorSW == 0) {
    // Three-by-three grid with codes 209 to 217, row by row. Columns sit at x -150, 0 and 150, and
    // rows at y 180, 100 and 20, so code = 209 + 3 × row + column. For example, 213 is row 1,
    // column 1, the cell at (0, 100).
    BBSw = 1;
    if (GUI.Button(new Rect(Bsz01B[4],Bsz01B[5],Bsz01B[6],Bsz01B[7]),
	    "",NonSty)) { PSW = 209;}
    if (GUI.Button(new Rect(Bsz02B[4],Bsz02B[5],Bsz02B[6],Bsz02B[7]),
	    "",NonSty)) { PSW = 210;}
    if (GUI.Button(new Rect(Bsz03B[4],Bsz03B[5],Bsz03B[6],Bsz03B[7]),
	    "",NonSty)) { PSW = 211;}
    if (GUI.Button(new Rect(Bsz04B[4],Bsz04B[5],Bsz04B[6],Bsz04B[7]),
	    "",NonSty)) { PSW = 212;}
    if (GUI.Button(new Rect(Bsz05B[4],Bsz05B[5],Bsz05B[6],Bsz05B[7]),
	    "",NonSty)) { PSW = 213;}
    if (GUI.Button(new Rect(Bsz06B[4],Bsz06B[5],Bsz06B[6],Bsz06B[7]),
	    "",NonSty)) { PSW = 214;}
    if (GUI.Button(new Rect(Bsz07B[4],Bsz07B[5],Bsz07B[6],Bsz07B[7]),
	    "",NonSty)) { PSW = 215;}
    if (GUI.Button(new Rect(Bsz08B[4],Bsz08B[5],Bsz08B[6],Bsz08B[7]),
	    "",NonSty)) { PSW = 216;}
    if (GUI.Button(new Rect(Bsz09B[4],Bsz09B[5],Bsz09B[6],Bsz09B[7]),
	    "",NonSty)) { PSW = 217;}
	}
//E-----Level3
if ((CtrlSW >= 31 && CtrlSW <= 32 )&& ErrorSW == 0) {
    // Screens 31 and 32 repeat the three-choice column of screens 14 to 16 with codes 221 to 223.
    // As there, no background button is drawn.
    if (GUI.Button(new Rect(BtpS01K[4],BtpS01K[5],BtpS01K[6],BtpS01K[7]),
	    "",NonSty)) {PSW = 221;}
    if (GUI.Button(new Rect(BtpS02K[4],BtpS02K[5],BtpS02K[6],BtpS02K[7]),
	    "",NonSty)) {PSW = 222;}
    if (GUI.Button(new Rect(BtpS03K[4],BtpS03K[5],BtpS03K[6],BtpS03K[7]),
	    "",NonSty)) {PSW = 223;}
	}
//E-----Equ4
if (CtrlSW == 33 && ErrorSW == 0) {
    // Screen 33 is the twelve-slot grid again, with codes 231 to 242. Its handler applies the GSeB
    // empty-slot rule.
    YplSW = 2;
    if (GUI.Button(new Rect(BSel01[4],BSel01[5],BSel01[6],BSel01[7]),
	    "",NonSty)) { PSW = 231; }
    if (GUI.Button(new Rect(BSel02[4],BSel02[5],BSel02[6],BSel02[7]),
	    "",NonSty)) { PSW = 232; }
    if (GUI.Button(new Rect(BSel03[4],BSel03[5],BSel03[6],BSel03[7]),
	    "",NonSty)) { PSW = 233; }
    if (GUI.Button(new Rect(BSel04[4],BSel04[5],BSel04[6],BSel04[7]),
	    "",NonSty)) { PSW = 234; }
    if (GUI.Button(new Rect(BSel05[4],BSel05[5],BSel05[6],BSel05[7]),
	    "",NonSty)) { PSW = 235; }
    if (GUI.Button(new Rect(BSel06[4],BSel06[5],BSel06[6],BSel06[7]),
	    "",NonSty)) { PSW = 236; }
    if (GUI.Button(new Rect(BSel07[4],BSel07[5],BSel07[6],BSel07[7]),
	    "",NonSty)) { PSW = 237; }
    if (GUI.Button(new Rect(BSel08[4],BSel08[5],BSel08[6],BSel08[7]),
	    "",NonSty)) { PSW = 238; }
    if (GUI.Button(new Rect(BSel09[4],BSel09[5],BSel09[6],BSel09[7]),
	    "",NonSty)) { PSW = 239; }
    if (GUI.Button(new Rect(BSel10[4],BSel10[5],BSel10[6],BSel10[7]),
	    "",NonSty)) { PSW = 240; }
    if (GUI.Button(new Rect(BSel11[4],BSel11[5],BSel11[6],BSel11[7]),
	    "",NonSty)) { PSW = 241; }
    if (GUI.Button(new Rect(BSel12[4],BSel12[5],BSel12[6],BSel12[7]),
	    "",NonSty)) { PSW = 242; }
	}
//M-----Sell2
if (CtrlSW == 34 && ErrorSW == 0) {
    // Screen 34 is a list screen with codes 251 to 258. Its row handler blocks rows whose text
    // colour is KDB.Iro[1].
    BBSw = 1;
    YplSW = 1;
	if (mouseSW || (!mouseSW && yListLen <= 5)) {
	if (InpWhlUpDw >= 0.2f) { PSW = 1; InpWhl =0;InpWhlUpDw =0; }
	if (InpWhlUpDw <=-0.2f) { PSW = 2; InpWhl =0;InpWhlUpDw =0; }

    if (GUI.Button(new Rect(BLt01A[4],BLt01A[5],BLt01A[6],BLt01A[7]),
	    "",NonSty)) {PSW = 251;}
    if (GUI.Button(new Rect(BLt02A[4],BLt02A[5],BLt02A[6],BLt02A[7]),
	    "",NonSty)) {PSW = 252;}
    if (GUI.Button(new Rect(BLt03A[4],BLt03A[5],BLt03A[6],BLt03A[7]),
	    "",NonSty)) {PSW = 253;}
    if (GUI.Button(new Rect(BLt04A[4],BLt04A[5],BLt04A[6],BLt04A[7]),
	    "",NonSty)) {PSW = 254;}
    if (GUI.Button(new Rect(BLt05A[4],BLt05A[5],BLt05A[6],BLt05A[7]),
	    "",NonSty)) {PSW = 255;}
		}
    if (GUI.Button(new Rect(BLstS1[4],BLstS1[5],BLstS1[6],BLstS1[7]),
	    "",NonSty)) {PSW = 256;}
    if (GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]),
	    "",NonSty)) {PSW = 257;}
    if (GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]),
	    "",NonSty)) {PSW = 258;}
	}
//E-----Level4
if (CtrlSW == 35 && ErrorSW == 0) {
    // Screen 35 is a three-by-three grid with codes 259 to 267. Unlike 38 and 40, its handler
    // commits every cell.
    BBSw = 1;
    if (GUI.Button(new Rect(Bsz01B[4],Bsz01B[5],Bsz01B[6],Bsz01B[7]),
	    "",NonSty)) { PSW = 259;}
    if (GUI.Button(new Rect(Bsz02B[4],Bsz02B[5],Bsz02B[6],Bsz02B[7]),
	    "",NonSty)) { PSW = 260;}
    if (GUI.Button(new Rect(Bsz03B[4],Bsz03B[5],Bsz03B[6],Bsz03B[7]),
	    "",NonSty)) { PSW = 261;}
    if (GUI.Button(new Rect(Bsz04B[4],Bsz04B[5],Bsz04B[6],Bsz04B[7]),
	    "",NonSty)) { PSW = 262;}
    if (GUI.Button(new Rect(Bsz05B[4],Bsz05B[5],Bsz05B[6],Bsz05B[7]),
	    "",NonSty)) { PSW = 263;}
    if (GUI.Button(new Rect(Bsz06B[4],Bsz06B[5],Bsz06B[6],Bsz06B[7]),
	    "",NonSty)) { PSW = 264;}
    if (GUI.Button(new Rect(Bsz07B[4],Bsz07B[5],Bsz07B[6],Bsz07B[7]),
	    "",NonSty)) { PSW = 265;}
    if (GUI.Button(new Rect(Bsz08B[4],Bsz08B[5],Bsz08B[6],Bsz08B[7]),
	    "",NonSty)) { PSW = 266;}
    if (GUI.Button(new Rect(Bsz09B[4],Bsz09B[5],Bsz09B[6],Bsz09B[7]),
	    "",NonSty)) { PSW = 267;}
	}
//E-----Level5
if ((CtrlSW == 37 )&& ErrorSW == 0) {
    // Screen 37 is a three-choice column with codes 269 to 271, placed on GP at x 0.
    if (GUI.Button(new Rect(BtpS01K[4],BtpS01K[5],BtpS01K[6],BtpS01K[7]),
	    "",NonSty)) {PSW = 269;}
    if (GUI.Button(new Rect(BtpS02K[4],BtpS02K[5],BtpS02K[6],BtpS02K[7]),
	    "",NonSty)) {PSW = 270;}
    if (GUI.Button(new Rect(BtpS03K[4],BtpS03K[5],BtpS03K[6],BtpS03K[7]),
	    "",NonSty)) {PSW = 271;}
	}
//E-----Equ5
if (CtrlSW == 38 && ErrorSW == 0) {
    // Screen 38 is a three-by-three grid with codes 272 to 280. Its handler refuses cells whose
    // Szi text colour is KDB.Iro[4].
    BBSw = 1;
    if (GUI.Button(new Rect(Bsz01B[4],Bsz01B[5],Bsz01B[6],Bsz01B[7]),
	    "",NonSty)) { PSW = 272;}
    if (GUI.Button(new Rect(Bsz02B[4],Bsz02B[5],Bsz02B[6],Bsz02B[7]),
	    "",NonSty)) { PSW = 273;}
    if (GUI.Button(new Rect(Bsz03B[4],Bsz03B[5],Bsz03B[6],Bsz03B[7]),
	    "",NonSty)) { PSW = 274;}
    if (GUI.Button(new Rect(Bsz04B[4],Bsz04B[5],Bsz04B[6],Bsz04B[7]),
	    "",NonSty)) { PSW = 275;}
    if (GUI.Button(new Rect(Bsz05B[4],Bsz05B[5],Bsz05B[6],Bsz05B[7]),
	    "",NonSty)) { PSW = 276;}
    if (GUI.Button(new Rect(Bsz06B[4],Bsz06B[5],Bsz06B[6],Bsz06B[7]),
	    "",NonSty)) { PSW = 277;}
    if (GUI.Button(new Rect(Bsz07B[4],Bsz07B[5],Bsz07B[6],Bsz07B[7]),
	    "",NonSty)) { PSW = 278;}
    if (GUI.Button(new Rect(Bsz08B[4],Bsz08B[5],Bsz08B[6],Bsz08B[7]),
	    "",NonSty)) { PSW = 279;}
    if (GUI.Button(new Rect(Bsz09B[4],Bsz09B[5],Bsz09B[6],Bsz09B[7]),
	    "",NonSty)) { PSW = 280;}
	}
//E-----Sell3
if (CtrlSW == 39 && ErrorSW == 0) {
    // Screen 39 is a list screen with codes 281 to 288. Its row handler accepts rows of any colour
    // and ignores only empty rows.
    BBSw = 1;
    YplSW = 1;
	if (mouseSW || (!mouseSW && yListLen <= 5)) {
	if (InpWhlUpDw >= 0.2f) { PSW = 1; InpWhl =0;InpWhlUpDw =0; }
	if (InpWhlUpDw <=-0.2f) { PSW = 2; InpWhl =0;InpWhlUpDw =0; }

    if (GUI.Button(new Rect(BLt01A[4],BLt01A[5],BLt01A[6],BLt01A[7]),
	    "",NonSty)) {PSW = 281;}
    if (GUI.Button(new Rect(BLt02A[4],BLt02A[5],BLt02A[6],BLt02A[7]),
	    "",NonSty)) {PSW = 282;}
    if (GUI.Button(new Rect(BLt03A[4],BLt03A[5],BLt03A[6],BLt03A[7]),
	    "",NonSty)) {PSW = 283;}
    if (GUI.Button(new Rect(BLt04A[4],BLt04A[5],BLt04A[6],BLt04A[7]),
	    "",NonSty)) {PSW = 284;}
    if (GUI.Button(new Rect(BLt05A[4],BLt05A[5],BLt05A[6],BLt05A[7]),
	    "",NonSty)) {PSW = 285;}
		}
    if (GUI.Button(new Rect(BLstS1[4],BLstS1[5],BLstS1[6],BLstS1[7]),
	    "",NonSty)) {PSW = 286;}
    if (GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]),
	    "",NonSty)) {PSW = 287;}
    if (GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]),
	    "",NonSty)) {PSW = 288;}
	}
//E-----Equ6
if (CtrlSW == 40 && ErrorSW == 0) {
    // Screen 40 is a three-by-three grid with codes 289 to 297, using the same Szi colour rule as
    // screen 38.
    BBSw = 1;
    if (GUI.Button(new Rect(Bsz01B[4],Bsz01B[5],Bsz01B[6],Bsz01B[7]),
	    "",NonSty)) { PSW = 289;}
    if (GUI.Button(new Rect(Bsz02B[4],Bsz02B[5],Bsz02B[6],Bsz02B[7]),
	    "",NonSty)) { PSW = 290;}
    if (GUI.Button(new Rect(Bsz03B[4],Bsz03B[5],Bsz03B[6],Bsz03B[7]),
	    "",NonSty)) { PSW = 291;}
    if (GUI.Button(new Rect(Bsz04B[4],Bsz04B[5],Bsz04B[6],Bsz04B[7]),
	    "",NonSty)) { PSW = 292;}
    if (GUI.Button(new Rect(Bsz05B[4],Bsz05B[5],Bsz05B[6],Bsz05B[7]),
	    "",NonSty)) { PSW = 293;}
    if (GUI.Button(new Rect(Bsz06B[4],Bsz06B[5],Bsz06B[6],Bsz06B[7]),
	    "",NonSty)) { PSW = 294;}
    if (GUI.Button(new Rect(Bsz07B[4],Bsz07B[5],Bsz07B[6],Bsz07B[7]),
	    "",NonSty)) { PSW = 295;}
    if (GUI.Button(new Rect(Bsz08B[4],Bsz08B[5],Bsz08B[6],Bsz08B[7]),
	    "",NonSty)) { PSW = 296;}
    if (GUI.Button(new Rect(Bsz09B[4],Bsz09B[5],Bsz09B[6],Bsz09B[7]),
	    "",NonSty)) { PSW = 297;}
	}
//E-----Sell4
if (CtrlSW == 41 && ErrorSW == 0) {
    // Screen 41 is a list screen with codes 298 to 305, handled like screen 39.
    BBSw = 1;
    YplSW = 1;
	if (mouseSW || (!mouseSW && yListLen <= 5)) {
	if (InpWhlUpDw >= 0.2f) { PSW = 1; InpWhl =0;InpWhlUpDw =0; }
	if (InpWhlUpDw <=-0.2f) { PSW = 2; InpWhl =0;InpWhlUpDw =0; }

    if (GUI.Button(new Rect(BLt01A[4],BLt01A[5],BLt01A[6],BLt01A[7]),
	    "",NonSty)) {PSW = 298;}
    if (GUI.Button(new Rect(BLt02A[4],BLt02A[5],BLt02A[6],BLt02A[7]),
	    "",NonSty)) {PSW = 299;}
    if (GUI.Button(new Rect(BLt03A[4],BLt03A[5],BLt03A[6],BLt03A[7]),
	    "",NonSty)) {PSW = 300;}
    if (GUI.Button(new Rect(BLt04A[4],BLt04A[5],BLt04A[6],BLt04A[7]),
	    "",NonSty)) {PSW = 301;}
    if (GUI.Button(new Rect(BLt05A[4],BLt05A[5],BLt05A[6],BLt05A[7]),
	    "",NonSty)) {PSW = 302;}
		}
    if (GUI.Button(new Rect(BLstS1[4],BLstS1[5],BLstS1[6],BLstS1[7]),
	    "",NonSty)) {PSW = 303;}
    if (GUI.Button(new Rect(BLstS2[4],BLstS2[5],BLstS2[6],BLstS2[7]),
	    "",NonSty)) {PSW = 304;}
    if (GUI.Button(new Rect(BLstS3[4],BLstS3[5],BLstS3[6],BLstS3[7]),
	    "",NonSty)) {PSW = 305;}
	}
//E-----Err
if (CtrlSW == 995) {
	// Confirm dialog 995. Its two buttons give 996 and 997, and the closing step moves ErrCursor
	// to x -120 or 120 before committing. These buttons are drawn even during an error step.
	if(GUI.Button(new Rect(
		ErrBty[4],
		ErrBty[5],
		ErrBty[6],
		ErrBty[7]),
		"",NonSty)) { PSW = 996; }
	if(GUI.Button(new Rect(
		ErrBtn[4],
		ErrBtn[5],
		ErrBtn[6],
		ErrBtn[7]),
		"",NonSty)) { PSW = 997; }
		}

//B-----QuitError
if (CtrlSW == -999) {
// The quit dialog is handled entirely in this block, which always returns, so none of the screen
// logic below runs while CtrlSW is -999. Once an answer is stored in KDB.QuitEntSW, later calls
// only count KDB.QuitEntCnt.
if (KDB.QuitEntSW >= 1) { KDB.QuitEntCnt++; return; }
// EndYs stores answer 1 and EndNo answer 2 directly. Any key code already in PSW is handled by the
// cursor lines that follow.
if (GUI.Button(new Rect(KDB.EndYs[4],KDB.EndYs[5],KDB.EndYs[6],KDB.EndYs[7]),
	"",NonSty)) { KDB.QuitEntSW = 1; }
if (GUI.Button(new Rect(KDB.EndNo[4],KDB.EndNo[5],KDB.EndNo[6],KDB.EndNo[7]),
	"",NonSty)) { KDB.QuitEntSW = 2; }
// QuitCursor sits at x -120 or 120. Keys 3 and 4 both negate x, so either one toggles between the
// answers and plays SE03. Confirm (5) takes the answer under the cursor: -120 gives 1 and 120
// gives 2. Back (6) gives 2 on either side. For every nonzero code, the cursor is rewritten at y
// -25, z -120, even when nothing changed.
if (PSW != 0  ) { float xQY = GameObject.Find("QuitCursor").transform.position.x;
if (PSW == 3 || PSW == 4) { xQY *= -1; }
if (PSW == 3 || PSW == 4) { GameObject.Find("SEPlayer").SendMessage("SE03Play"); }
if (PSW == 5 && xQY == -120    ) { KDB.QuitEntSW = 1; }
if (PSW == 5 && xQY ==  120    ) { KDB.QuitEntSW = 2; }
if (PSW == 6 && xQY == -120    ) { KDB.QuitEntSW = 2; }
if (PSW == 6 && xQY ==  120    ) { KDB.QuitEntSW = 2; }
GameObject.Find("QuitCursor").transform.position = new Vector3(xQY,-25,-120); }
// Once answered, the cursor is moved onto the chosen side, so a click on EndYs or EndNo is also
// shown by the cursor.
if (KDB.QuitEntSW == 1) {GameObject.Find("QuitCursor").transform.position = new Vector3(-120,-25,-120);}
if (KDB.QuitEntSW == 2) {GameObject.Find("QuitCursor").transform.position = new Vector3( 120,-25,-120);}
// The back key plays SE02; every other way of answering plays SE01.
if (KDB.QuitEntSW >= 1 && PSW != 6) { GameObject.Find("SEPlayer").SendMessage("SE01Play"); }
if (KDB.QuitEntSW >= 1 && PSW == 6) { GameObject.Find("SEPlayer").SendMessage("SE02Play"); }

return;
}

//B-----Mono1--1
//E-----Start
if (ErrorSW == 0 && BBSw == 1) {
// EzySta appears on every screen with BBSw 1 and gives 10, which the BScreen step commits.
// CEzyStDisp is sent to Script_EzyStatus on every call while such a screen is up, not only when
// the button is pressed.
if (GUI.Button(new Rect(EzySta[4],EzySta[5],EzySta[6],EzySta[7]),
	"",NonSty)) { PSW = 10; }
GameObject.Find("Script_EzyStatus").SendMessage("CEzyStDisp");
	}

//M-----ListReset1
if (YplSW == 0 && InpWhlUpDw !=0) { InpWhl =0; InpWhlUpDw =0; }

//M-----BackGroundDsp
if(ErrorSW == 0 && BBSw == 1) {
   // HikPos gives 991, which the closing step answers with HaikeiDisplay(1). A press is discarded
   // while KDB.WireFrameSW is 1.
   if (GUI.Button(new Rect(HikPos[4],HikPos[5],HikPos[6],HikPos[7]),
	    "",NonSty)) { PSW = 991; }
    if (KDB.WireFrameSW == 1 && PSW == 991) { PSW =0; }
	}
if(BBSw == 1) {
    // HaikText shows a fixed label while the background button is offered and is blanked
    // otherwise. The wireframe test runs last, so WireFrameSW 1 always leaves it blank.
    GameObject.Find("HaikText").GetComponent<GUIText>().text = "背景表示／可";  }
if(BBSw != 1) {
    GameObject.Find("HaikText").GetComponent<GUIText>().text = string.Empty;  }
if(KDB.WireFrameSW == 1) { GameObject.Find("HaikText").GetComponent<GUIText>().text = string.Empty; }

//B-----ListScroll
if (CtrlSW >= 11 && CtrlSW<= 13 || CtrlSW >= 27 && CtrlSW<= 28
	      || CtrlSW == 34 || CtrlSW == 39 || CtrlSW == 41) {
    // Drag scrolling applies only when the list is longer than the five visible rows. Shorter
    // lists rely on the row buttons, the wheel and the keys.
    if (YplSW == 1 && yListLen > 5 )  {
// yFw keeps the start position from before this call, so the list is rebuilt only when the drag
// actually changed yListPos.
short yFw = yListPos;
// yb is the drag distance needed for one row step: one eighth of the screen height in pixels, with
// the remainder dropped. For example, it is 80 on a 640-pixel screen and 120 on a 960-pixel one.
short yb  = (short)(Screen.height / 8);
// yn6 stays 0 unless a touch ends in the list area during this call. In that case it holds the
// release y, which the tap test uses.
float yn6 = 0;
//M-----Touch
if (!mouseSW && Input.touchCount > 0) {
      // GetTouch(0) throws when there are no touches, so this path runs only while one is active.
      Vector2 ytouch = Input.GetTouch(0).position;
      // Touch and mouse positions measure y from the bottom of the screen. Subtracting from
      // Screen.height turns them into the top-down GUI coordinates that the CllSLy and BLt
      // rectangles use.
      ytouch.y = Screen.height - ytouch.y;
	// Only a touch inside the CllSLy rectangle (elements 4 to 7 as x, y, width, height) changes
	// the scroll state. A touch elsewhere leaves ySiten and ySyuten as they were.
	if ((CllSLy[4] <= ytouch.x) && (CllSLy[4]+CllSLy[6] >= ytouch.x) &&
	    (CllSLy[5] <= ytouch.y) && (CllSLy[5]+CllSLy[7] >= ytouch.y)) {
	if (Input.touchCount > 0) {
	// Began sets both ends to the touch point and clears yMoveSw, so every new touch starts out as
	// a possible tap.
	if (Input.GetTouch(0).phase == TouchPhase.Began ) {
      		 ySyuten = ytouch.y;
		 ySiten  = ytouch.y;
		 yMoveSw = 0;
		}
		}
	if (Input.touchCount > 0) {
	if (Input.GetTouch(0).phase == TouchPhase.Moved ) {
		 ySyuten = ytouch.y;
		}
		}
	if (Input.touchCount > 0) {
	// Ended zeroes both ends, so no further row steps happen after release, and passes the release
	// y to the tap test.
	if (Input.GetTouch(0).phase == TouchPhase.Ended ) {
		 ySyuten = 0;
		 ySiten  = 0;
		 yn6 = ytouch.y;
		}
		}
		}
		}
//B-----Mouse
if (mouseSW) {
      // With the mouse, the press point is ySiten and the held point is ySyuten. Neither is reset
      // on release, so the step code below keeps consuming any leftover distance over the
      // following calls until at most yb remains.
      Vector2 ymouse = Input.mousePosition;
      ymouse.y = Screen.height - ymouse.y;
      if (Input.GetMouseButtonDown(0) ) { ySiten = ymouse.y; }
      if (Input.GetMouseButton    (0) ) { ySyuten = ymouse.y; }
		}
//E-----Control
if (ySiten > ySyuten) { yMoveByo = ySiten - ySyuten;
	if(yMoveByo > yb) { yListPos++; ySiten = ySiten - yb; yMoveSw = 1;
	 }
	}
// A downward move lowers yListPos in the same way. yMoveSw 1 marks this touch as a drag, which
// blocks the tap test until the next Began.
if (ySiten < ySyuten) {  yMoveByo = ySyuten - ySiten;
	if(yMoveByo > yb) { yListPos--; ySiten = ySiten + yb; yMoveSw = 1;
	 }
	}
// The clamp and the rebuild happen only when a step occurred this call.
if (yListPos != yFw )       {
	// The start is kept within 0 to yListLen - 5 so the five visible rows stay inside the list.
	// For example, with 12 entries the largest start is 7.
	if (yListPos < 0 ) { yListPos = 0; }
	if (yListPos > (yListLen - 5)) { yListPos = (short)(yListLen - 5); }

	// The list is rebuilt by sending Script_Itiran a comma-separated message: a mode number for
	// the screen, then the new start, then yListSnd. The mode is 5 for screens 11 to 13, and 11,
	// 12, 13, 14 and 15 for screens 27, 28, 34, 39 and 41. The key-driven scroll steps repeat this
	// table, so any new list screen needs its mode in every copy.
	if (CtrlSW <= 13)   { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
				"5," + yListPos + "," + yListSnd); }
	if (CtrlSW == 27)   { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
				"11," + yListPos + "," + yListSnd); }
	if (CtrlSW == 28)   { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
				"12," + yListPos + "," + yListSnd); }
	if (CtrlSW == 34)   { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
				"13," + yListPos + "," + yListSnd); }
	if (CtrlSW == 39)   { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
				"14," + yListPos + "," + yListSnd); }
	if (CtrlSW == 41)   { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
				"15," + yListPos + "," + yListSnd); }
                     }
//B-----KeyAction
if (mouseSW == false && PSW == 0 && yMoveSw == 0) {
    // Touch tap selection runs only after a release with no drag and no other code this call. yn5
    // becomes the visible row whose BLt rectangle spans the release y, from 1 to 5, with later
    // rows winning on overlap. The screen's base code is then added: 110, 200, 250, 280 or 297.
    // For example, a release on the third row of screen 39 gives 3 + 280 = 283, the same code as
    // that row's button.
    short yn5 = 0;
if (BLt01A[5] <= yn6 && BLt01A[5]+BLt01A[7] >= yn6) { yn5 = 1; }
if (BLt02A[5] <= yn6 && BLt02A[5]+BLt02A[7] >= yn6) { yn5 = 2; }
if (BLt03A[5] <= yn6 && BLt03A[5]+BLt03A[7] >= yn6) { yn5 = 3; }
if (BLt04A[5] <= yn6 && BLt04A[5]+BLt04A[7] >= yn6) { yn5 = 4; }
if (BLt05A[5] <= yn6 && BLt05A[5]+BLt05A[7] >= yn6) { yn5 = 5; }
if (CtrlSW >= 11 && CtrlSW <= 13 && yn5 >= 1)       { PSW = (short)(yn5+110); }
if (CtrlSW >= 27 && CtrlSW <= 28 && yn5 >= 1)       { PSW = (short)(yn5+200); }
if (CtrlSW == 34                 && yn5 >= 1)       { PSW = (short)(yn5+250); }
if (CtrlSW == 39                 && yn5 >= 1)       { PSW = (short)(yn5+280); }
if (CtrlSW == 41                 && yn5 >= 1)       { PSW = (short)(yn5+297); }
				}
		} }
//B-----Equ==>
if (CtrlSW == 27 || CtrlSW == 28 ) { YplSW = 0; }
if (YplSW == 1 || YplSW == 2)      {
// yn2 is this call's swipe phase: 0 for nothing, 1 for started, 2 for moving, 3 for released.
short yn2 = 0;
// The swipe threshold scales with screen height from 150 pixels at a height of 640. At 960 pixels
// it is 225, so a release more than 225 pixels to the right, or to the left using yBz, counts as a
// swipe.
float yBw = 150f*(Screen.height/640f);
float yBz = 150f*(Screen.height/640f)*(-1);
// The [1] entries are the working text offsets and the [0] entries the rest positions. Copying
// resets the working copies every call, so an offset is always rest plus the current drag and
// never accumulates.
xCnPos [1] = xCnPos [0];
xCnPosA[1] = xCnPosA[0];
xCnPosB[1] = xCnPosB[0];
xCnPosC[1] = xCnPosC[0];
xBfPos [1] = xBfPos [0];
xBfPosA[1] = xBfPosA[0];
xBfPosB[1] = xBfPosB[0];
xBfPosC[1] = xBfPosC[0];
xAtPos [1] = xAtPos [0];
xAtPosA[1] = xAtPosA[0];
xAtPosB[1] = xAtPosB[0];
xAtPosC[1] = xAtPosC[0];
// Codes -3 and -4 fake a completed swipe. xMove becomes 40 - 5 = 35, and the threshold on one side
// is pushed out of reach. With -3, yBw -9999 makes 35 a right swipe (EnterSW 401). With -4, yBz
// 9999 makes it a left swipe (402), provided yBw exceeds 35, which holds on any screen taller than
// 150 pixels.
if (PSW == -3 ) { yn2 = 3; xSyuten = 40; xSiten = 5; yBw = -9999; }
if (PSW == -4 ) { yn2 = 3; xSyuten = 40; xSiten = 5; yBz = +9999; }
//M-----Touch
if (!mouseSW && Input.touchCount > 0) {
      // As in the scroll code, touch 0 is read only while a touch is active.
      Vector2 xtouch = Input.GetTouch(0).position;
      xtouch.y = Screen.height - xtouch.y;
// Only a touch inside CllSLx counts as swipe input. A touch outside it reads as a release (yn2 3),
// which completes or cancels a swipe in progress.
if ((CllSLx[4] <= xtouch.x) && (CllSLx[4]+CllSLx[6] >= xtouch.x) &&
    (CllSLx[5] <= xtouch.y) && (CllSLx[5]+CllSLx[7] >= xtouch.y)) {
	if (Input.touchCount > 0) {
 	if (Input.GetTouch(0).phase == TouchPhase.Began ) {
 		// Began records the start x, and Moved below records the current x; xMove is their
 		// difference.
 		yn2 = 1; xSiten = xtouch.x;
		}
		}
	if (Input.touchCount > 0) {
	if (Input.GetTouch(0).phase == TouchPhase.Moved ) {
 		yn2 = 2; xSyuten = xtouch.x;
		}
		}
	if (Input.touchCount > 0) {
	if (Input.GetTouch(0).phase == TouchPhase.Ended ) {
 		yn2 = 3;
		}
		}
				} else {
					yn2 = 3;
				       }
		}
//M-----Mouse
if (mouseSW) {
	// The mouse follows the same phases. On the press frame, Down and held are both true, so yn2
	// ends at 2 with xSyuten equal to xSiten and a drag of 0.
	if (Input.GetMouseButtonDown(0)) { yn2 = 1; xSiten  = Input.mousePosition.x; }
	if (Input.GetMouseButton    (0)) { yn2 = 2; xSyuten = Input.mousePosition.x; }
	if (Input.GetMouseButtonUp  (0)) { yn2 = 3; }
		}
//B-----Equ
if (yn2 == 2 || PSW == -3 || PSW == -4 ) {
// xMove is the signed horizontal drag in pixels, positive to the right. It stays in the field
// after this call, and the release step reads it.
xMove = xSyuten - xSiten;
// Beyond a 30-pixel dead zone, the screen enters swipe mode once. ItiWaku9's layer changing from
// 10 to 28 marks this, so the depth change, the ErrCamera enable and the grid's SyojiDisplay
// requests happen only on the first qualifying call.
if (xMove > 30 || xMove < -30 ) {
if (GameObject.Find("ItiWaku9").layer == 10 ) {
CPositionSet.KeyImageDepth((short)28);
GameObject.Find("ItiWaku9").layer = 28;
GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = true;
// The party string is split on commas. Grid screens send entries 2 and 1 with suffixes ,3 and ,2,
// so for them the split must yield at least three entries.
string[] yBS = (BukiyaPartyMembers()).Split(',');
if (YplSW == 2 ) { GameObject.Find("Script_BukiHojo" ).SendMessage("SyojiDisplay",
			   yBS[2] + ",3"); }
if (YplSW == 2 ) { GameObject.Find("Script_BukiHojo" ).SendMessage("SyojiDisplay",
			   yBS[1] + ",2"); }
		      } }
// List screens slide GuiC00T, I0bBf and I0bAt by half the drag and put the last two on layer 10. A
// 100-pixel drag shifts them 50. Drags inside the dead zone slide them too.
if (YplSW == 1) {
GameObject.Find("I0bBf").layer = 10;
GameObject.Find("I0bAt").layer = 10;
xCnPos [1].x = xCnPos [0].x + (xMove / 2);
xBfPos [1].x = xBfPos [0].x + (xMove / 2);
xAtPos [1].x = xAtPos [0].x + (xMove / 2);
GameObject.Find("GuiC00T").GetComponent<GUIText>().pixelOffset = xCnPos [1];
GameObject.Find("I0bBf").GetComponent<GUIText>().pixelOffset = xBfPos [1];
GameObject.Find("I0bAt").GetComponent<GUIText>().pixelOffset = xAtPos [1];
		}
// Grid screens slide three text rows per column. The B and C rows copy row A's new x, so all three
// stay aligned and only the A rest positions set the offset.
if (YplSW == 2) {
	xCnPosA[1].x = xCnPosA[0].x + (xMove / 2);
	xCnPosB[1].x = xCnPosA[1].x;
	xCnPosC[1].x = xCnPosA[1].x;
	xBfPosA[1].x = xBfPosA[0].x + (xMove / 2);
	xBfPosB[1].x = xBfPosA[1].x;
	xBfPosC[1].x = xBfPosA[1].x;
	xAtPosA[1].x = xAtPosA[0].x + (xMove / 2);
	xAtPosB[1].x = xAtPosA[1].x;
	xAtPosC[1].x = xAtPosA[1].x;
	GameObject.Find("GSeA01").GetComponent<GUIText>().pixelOffset = xCnPosA[1];
	GameObject.Find("GSeA02").GetComponent<GUIText>().pixelOffset = xCnPosB[1];
	GameObject.Find("GSeA03").GetComponent<GUIText>().pixelOffset = xCnPosC[1];
	GameObject.Find("GSeBf1").GetComponent<GUIText>().pixelOffset = xBfPosA[1];
	GameObject.Find("GSeBf2").GetComponent<GUIText>().pixelOffset = xBfPosB[1];
	GameObject.Find("GSeBf3").GetComponent<GUIText>().pixelOffset = xBfPosC[1];
	GameObject.Find("GSeAt1").GetComponent<GUIText>().pixelOffset = xAtPosA[1];
	GameObject.Find("GSeAt2").GetComponent<GUIText>().pixelOffset = xAtPosB[1];
	GameObject.Find("GSeAt3").GetComponent<GUIText>().pixelOffset = xAtPosC[1];
	}
}
// On release, a drag past the threshold completes. The texts get their final offset, EnterSW
// becomes 401 for a right swipe or 402 for a left one, and the call ends. For example, on a
// 640-pixel screen, xMove 180 exceeds 150 and gives 401.
if (yn2 == 3) {
if (YplSW == 1) {
if (xMove > yBw || xMove < yBz) {
	xCnPos [1].x = xCnPos [0].x + (xMove / 2);
	xBfPos [1].x = xBfPos [0].x + (xMove / 2);
	xAtPos [1].x = xAtPos [0].x + (xMove / 2); }
// xMove is zeroed before returning so a later release cannot reuse a completed swipe.
if (xMove > yBw ) { EnterSW = 401; xMove = 0; return; }
if (xMove < yBz ) { EnterSW = 402; xMove = 0; return; }
// Only releases inside the threshold get this far, and this branch cancels the swipe. Depth,
// ItiWaku9's layer and ErrCamera go back, the texts return to their rest offsets, and I0bBf and
// I0bAt go to layer 9. xMove is not zeroed here.
if (xMove < yBw || xMove > yBz ) {
CPositionSet.KeyImageDepth((short)10);
GameObject.Find("ItiWaku9").layer = 10;
GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
GameObject.Find("GuiC00T" ).GetComponent<GUIText>().pixelOffset = xCnPos [0];
GameObject.Find("I0bBf" ).GetComponent<GUIText>().pixelOffset = xBfPos [0];
GameObject.Find("I0bAt" ).GetComponent<GUIText>().pixelOffset = xAtPos [0];
GameObject.Find("I0bBf" ).layer = 9;
GameObject.Find("I0bAt" ).layer = 9;
	}
		}
if (YplSW == 2) {
if (xMove > yBw || xMove < yBz) {
	xCnPosA[1].x = xCnPosA[0].x + (xMove / 2);
	xCnPosB[1].x = xCnPosA[1].x;
	xCnPosC[1].x = xCnPosA[1].x;
	xBfPosA[1].x = xBfPosA[0].x + (xMove / 2);
	xBfPosB[1].x = xBfPosA[1].x;
	xBfPosC[1].x = xBfPosA[1].x;
	xAtPosA[1].x = xAtPosA[0].x + (xMove / 2);
	xAtPosB[1].x = xAtPosA[1].x;
	xAtPosC[1].x = xAtPosA[1].x; }
if (xMove > yBw ) { EnterSW = 401; xMove = 0; return; }
if (xMove < yBz ) { EnterSW = 402; xMove = 0; return; }
if (xMove < yBw || xMove > yBz ) {
CPositionSet.KeyImageDepth((short)10);
GameObject.Find("ItiWaku9").layer = 10;
GameObject.Find("ErrCamera").GetComponent<Camera>().enabled = false;
GameObject.Find("GSeA01").GetComponent<GUIText>().pixelOffset = xCnPosA[0];
GameObject.Find("GSeA02").GetComponent<GUIText>().pixelOffset = xCnPosB[0];
GameObject.Find("GSeA03").GetComponent<GUIText>().pixelOffset = xCnPosC[0];
GameObject.Find("GSeBf1").GetComponent<GUIText>().pixelOffset = xBfPosA[0];
GameObject.Find("GSeBf2").GetComponent<GUIText>().pixelOffset = xBfPosB[0];
GameObject.Find("GSeBf3").GetComponent<GUIText>().pixelOffset = xBfPosC[0];
GameObject.Find("GSeAt1").GetComponent<GUIText>().pixelOffset = xAtPosA[0];
GameObject.Find("GSeAt2").GetComponent<GUIText>().pixelOffset = xAtPosB[0];
GameObject.Find("GSeAt3").GetComponent<GUIText>().pixelOffset = xAtPosC[0];
// Cancelling on a grid screen also blanks all six Bf and At texts, not just their offsets.
GameObject.Find("GSeBf1").GetComponent<GUIText>().text = string.Empty;
GameObject.Find("GSeBf2").GetComponent<GUIText>().text = string.Empty;
GameObject.Find("GSeBf3").GetComponent<GUIText>().text = string.Empty;
GameObject.Find("GSeAt1").GetComponent<GUIText>().text = string.Empty;
GameObject.Find("GSeAt2").GetComponent<GUIText>().text = string.Empty;
GameObject.Find("GSeAt3").GetComponent<GUIText>().text = string.Empty;
	}
		}
	}
}


//B-----KeySetProc
if (KeySetProc() == 8) { PSW = 8; }
// KeySetProc returning 8 replaces any code gathered so far with 8, which the BScreen step answers
// by repositioning the controls. With no code at all, the call ends here, so everything below runs
// only on calls that produced an action.
if (PSW == 0) { return; }

//B-----PlayerCtrl

//E-----BSet_Up
if (PSW == 1) {
//E-----ForSetUp
if ((CtrlSW >= 0 && CtrlSW <= 4 ) ||
    (CtrlSW >= 14 && CtrlSW <= 16 )
    ||CtrlSW == 25    ||CtrlSW == 29          ||CtrlSW == 31
    ||CtrlSW == 32    ||CtrlSW == 35          ||CtrlSW == 37
    ||CtrlSW == 38    ||CtrlSW == 40  ) {
	// Up key on screens with fixed steps. The cursor rises 80 units and wraps to the screen's
	// lowest item once it passes the top. Each threshold sits just above the highest row. For
	// example, on screen 0 the cursor goes from 225 to 305, which exceeds 226, so it wraps to
	// -255.
	PosN.y = PosN.y + 80;
	if (CtrlSW == 0  &&  PosN.y > 226 )  { PosN.y = -255; }
	if (CtrlSW == 1  &&  PosN.y > 140 )  { PosN.y = -100; }
	if (CtrlSW == 2  &&  PosN.y > 140 )  { PosN.y = -180; }
	if (CtrlSW == 3  &&  PosN.y > 140 )  { PosN.y = -100; }
	if (CtrlSW == 4  &&  PosN.y > 140 )  { PosN.y = -20;  }
	if (CtrlSW == 14 &&  PosN.y > 20  )  { PosN.y = -140; }
	if (CtrlSW == 15 &&  PosN.y > 20  )  { PosN.y = -140; }
	if (CtrlSW == 16 &&  PosN.y > 20  )  { PosN.y = -140; }
	if (CtrlSW == 25 &&  PosN.y > 140 )  { PosN.y = -180; }
	if (CtrlSW == 29 &&  PosN.y > 180 )  { PosN.y =  20;  }
	if (CtrlSW == 31 &&  PosN.y > 20  )  { PosN.y = -140; }
	if (CtrlSW == 32 &&  PosN.y > 20  )  { PosN.y = -140; }
	if (CtrlSW == 35 &&  PosN.y > 180 )  { PosN.y =  20;  }
	if (CtrlSW == 37 &&  PosN.y > 20  )  { PosN.y = -140; }
	if (CtrlSW == 38 &&  PosN.y > 180 )  { PosN.y =  20;  }
	if (CtrlSW == 40 &&  PosN.y > 180 )  { PosN.y =  20;  }

	// The result is written back to GP, the cursor chosen for this screen at the top of the call.
	GP.transform.position = PosN;
		 }
if ((CtrlSW >= 11 && CtrlSW<= 13 )||(CtrlSW >= 27 && CtrlSW<= 28 )
  ||CtrlSW == 34                 ||CtrlSW == 39                 ||CtrlSW == 41) {
// Up key on the top row of a list. If the list already shows its start, the cursor leaves for the
// bottom buttons: Cursor190 appears at x 190 and Cursor580 is parked at y -267, z 100. Otherwise
// the list scrolls up one row and the cursor stays on the top row.
if (PosN.y >=  162 && yListPos == 0 ) { GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);
					GameObject.Find("Cursor580").transform.position = new Vector3 (-7,-267, 100); }
else if (PosN.y >=  162 && yListPos != 0 )  { yListPos--;
						   // The rebuild request uses the new start and the same mode numbers as
						   // the drag scroll code.
						   if (CtrlSW <= 13) { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
										"5," + yListPos + "," + yListSnd); }
	          if (CtrlSW == 27)            { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   		"11," + yListPos + "," + yListSnd); }
   	          if (CtrlSW == 28)            { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   		"12," + yListPos + "," + yListSnd); }
		  if (CtrlSW == 34)            { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   		"13," + yListPos + "," + yListSnd); }
		  if (CtrlSW == 39)            { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   		"14," + yListPos + "," + yListSnd); }
		  if (CtrlSW == 41)            { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   		"15," + yListPos + "," + yListSnd); }
									       }
else if (PosN.y == -267  )   { PosN = new Vector3(-7,-158,-130);
			       // Up from the bottom buttons wraps to the end of the list. The start becomes
			       // yListLen - 5 and the cursor goes to the last visible row.
			       yListPos = (short)(yListLen - 5);
			       // For five entries or fewer, yListLen - 5 is zero or negative, so the start is
			       // held at 0.
			       if (yListPos < 0) { yListPos = 0; }
			       if (CtrlSW <= 13) { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   "5," + yListPos + "," + yListSnd); }
	  if (CtrlSW == 27)              { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   "11," + yListPos + "," + yListSnd); }
	  if (CtrlSW == 28)              { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   "12," + yListPos + "," + yListSnd); }
	  if (CtrlSW == 34)              { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   "13," + yListPos + "," + yListSnd); }
	  if (CtrlSW == 39)              { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   "14," + yListPos + "," + yListSnd); }
	  if (CtrlSW == 41)              { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   "15," + yListPos + "," + yListSnd); }

// After the rebuild request, empty rows are skipped upward. Each test moves up 80 units when the
// row's text is empty, and the tests run bottom to top so they cascade. For example, with three
// entries rows 4 and 5 are empty: -158 becomes -78, then 2, which is the third row.
if (PosN.y == -158 && GameObject.Find("I051a").GetComponent<GUIText>().text == string.Empty) { PosN.y = PosN.y + 80; }
if (PosN.y ==  -78 && GameObject.Find("I041a").GetComponent<GUIText>().text == string.Empty) { PosN.y = PosN.y + 80; }
if (PosN.y ==    2 && GameObject.Find("I031a").GetComponent<GUIText>().text == string.Empty) { PosN.y = PosN.y + 80; }
if (PosN.y ==   82 && GameObject.Find("I021a").GetComponent<GUIText>().text == string.Empty) { PosN.y = PosN.y + 80; }

// Cursor190 moves behind, to z 100, and Cursor580 takes the row that was found.
GameObject.Find("Cursor190").transform.position = new Vector3(190,-267, 100);
GameObject.Find("Cursor580").transform.position = PosN;
				}
else                         {  short yn3   = 0;
				// Inside the list, the up key is a plain 80-unit step. If the row reached has
				// empty text, the cursor drops to the bottom buttons instead.
				PosN.y = PosN.y + 80;
//E-----ForKeta
if (PosN.y == 162 && GameObject.Find("I011a").GetComponent<GUIText>().text == string.Empty) { yn3 = 1; }
if (PosN.y ==  82 && GameObject.Find("I021a").GetComponent<GUIText>().text == string.Empty) { yn3 = 1; }
if (PosN.y ==   2 && GameObject.Find("I031a").GetComponent<GUIText>().text == string.Empty) { yn3 = 1; }
if (PosN.y == -78 && GameObject.Find("I041a").GetComponent<GUIText>().text == string.Empty) { yn3 = 1; }
if (PosN.y ==-158 && GameObject.Find("I051a").GetComponent<GUIText>().text == string.Empty) { yn3 = 1; }
GameObject.Find("Cursor580").transform.position = PosN;
if (yn3 == 1) { GameObject.Find("Cursor190").transform.position = new Vector3 (190,-267,-130);
		GameObject.Find("Cursor580").transform.position = new Vector3 (-7,-267, 100); }
			}
					  }
if(CtrlSW==21 || CtrlSW==22 || CtrlSW==26 || CtrlSW==33) {
	// Grid up key: 80 units up. Passing the top of a column wraps to the bottom row of the other
	// column, so repeated presses run up the left column, then from (145, -270) up the right
	// column, then back to (-145, -270).
	PosN.y = PosN.y + 80;
if (PosN.x ==-145 && PosN.y > 130  ) {PosN = new Vector3(145,-270,-110);}
if (PosN.x == 145 && PosN.y > 130  ) {PosN = new Vector3(-145,-270,-110);}

// Empty slots are skipped in the direction of travel. GSeB01 to GSeB05 are the left column from y
// 130 down to -190, and GSeB06 to GSeB10 the right column. The tests run bottom to top, so a run
// of empty slots is passed in one call. An empty top slot continues to the other column's bottom
// row, and the -270 row is never skipped.
if (PosN.x == 145 && PosN.y ==-190 && GameObject.Find("GSeB10").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145,-110,-110);}
if (PosN.x == 145 && PosN.y ==-110 && GameObject.Find("GSeB09").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145,-30 ,-110);}
if (PosN.x == 145 && PosN.y == -30 && GameObject.Find("GSeB08").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145, 50 ,-110);}
if (PosN.x == 145 && PosN.y ==  50 && GameObject.Find("GSeB07").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145, 130,-110);}
if (PosN.x == 145 && PosN.y == 130 && GameObject.Find("GSeB06").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145,-270,-110);}

if (PosN.x ==-145 && PosN.y ==-190 && GameObject.Find("GSeB05").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145,-110,-110);}
if (PosN.x ==-145 && PosN.y ==-110 && GameObject.Find("GSeB04").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145,-30 ,-110);}
if (PosN.x ==-145 && PosN.y == -30 && GameObject.Find("GSeB03").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145, 50 ,-110);}
if (PosN.x ==-145 && PosN.y ==  50 && GameObject.Find("GSeB02").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145, 130,-110);}
if (PosN.x ==-145 && PosN.y == 130 && GameObject.Find("GSeB01").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145,-270,-110);}
GameObject.Find("Cursor290").transform.position = PosN;
					}

//E-----BLink
if (CtrlSW == 10) { EnterSW = 100; }
// On the single-choice screens 10, 30 and 36, any arrow key commits at once, as on this line and
// the two around it.
if (CtrlSW == 30) { EnterSW = 218; }
if (CtrlSW == 36) { EnterSW = 268; }
// Every up press plays SE03 and returns before the confirm and selection steps.
GameObject.Find("SEPlayer").SendMessage("SE03Play");

return;
		}

//E-----BSet_Dw
if (PSW == 2) {
//E-----ForSetDw
if ((CtrlSW >= 0 && CtrlSW <= 4 ) ||
    (CtrlSW >= 14 && CtrlSW <= 16 )
    ||CtrlSW == 25    ||CtrlSW == 29          ||CtrlSW == 31
    ||CtrlSW == 32    ||CtrlSW == 35          ||CtrlSW == 37
    ||CtrlSW == 38    ||CtrlSW == 40  ) {
	// Down key, mirroring the up key. The cursor drops 80 units and wraps to the top item once it
	// goes below the lowest row. For example, on screen 2 the cursor goes from -180 to -260, which
	// is below -180, so it wraps to 140.
	PosN.y = PosN.y - 80;
	if (CtrlSW == 0  &&  PosN.y < -256 )  { PosN.y = 225; }
	if (CtrlSW == 1  &&  PosN.y < -100 )  { PosN.y = 140; }
	if (CtrlSW == 2  &&  PosN.y < -180 )  { PosN.y = 140; }
	if (CtrlSW == 3  &&  PosN.y < -100 )  { PosN.y = 140; }
	if (CtrlSW == 4  &&  PosN.y <  -20 )  { PosN.y = 140; }
	if (CtrlSW == 14 &&  PosN.y < -140 )  { PosN.y =  20; }
	if (CtrlSW == 15 &&  PosN.y < -140 )  { PosN.y =  20; }
	if (CtrlSW == 16 &&  PosN.y < -140 )  { PosN.y =  20; }
	if (CtrlSW == 25 &&  PosN.y < -180 )  { PosN.y = 140; }
	if (CtrlSW == 29 &&  PosN.y <   20 )  { PosN.y = 180; }
	if (CtrlSW == 31 &&  PosN.y < -140 )  { PosN.y =  20; }
	if (CtrlSW == 32 &&  PosN.y < -140 )  { PosN.y =  20; }
	if (CtrlSW == 35 &&  PosN.y <   20 )  { PosN.y = 180; }
	if (CtrlSW == 37 &&  PosN.y < -140 )  { PosN.y =  20; }
	if (CtrlSW == 38 &&  PosN.y <   20 )  { PosN.y = 180; }
	if (CtrlSW == 40 &&  PosN.y <   20 )  { PosN.y = 180; }
	GP.transform.position = PosN;
		 }
	  if ((CtrlSW >= 11 && CtrlSW<= 13 )||(CtrlSW >= 27 && CtrlSW<= 28 )
	    ||CtrlSW ==34                  ||CtrlSW ==39                  ||CtrlSW == 41)  {
	      // Down key on the last list row. If the list already shows its end (yListPos above
	      // yListLen - 6), the cursor goes to the bottom buttons; otherwise the list scrolls down
	      // one row. With 8 entries, starts 0 to 2 scroll and start 3 leaves. A list of five or
	      // fewer always leaves, since yListLen - 6 is negative.
	      if (PosN.y ==  -158          &&  yListPos >  (yListLen - 6)) {
GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);
GameObject.Find("Cursor580").transform.position = new Vector3 (-7,-267, 100); }
	      else if(PosN.y ==  -158      &&  yListPos <= (yListLen - 6)) {
		        				yListPos++;
						 	if (CtrlSW <= 13) { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
										"5," + yListPos + "," + yListSnd); }
	  if (CtrlSW == 27)                { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   		"11," + yListPos + "," + yListSnd); }
	  if (CtrlSW == 28)                { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   		"12," + yListPos + "," + yListSnd); }
	  if (CtrlSW == 34)                { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   		"13," + yListPos + "," + yListSnd); }
	  if (CtrlSW == 39)                { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   		"14," + yListPos + "," + yListSnd); }
	  if (CtrlSW == 41)                { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   		"15," + yListPos + "," + yListSnd); }
							} 
	      else if (PosN.y == -267 )        { yListPos = 0;
						// Down from the bottom buttons wraps to the first row, with the list reset
						// to its start.
						GameObject.Find("Cursor190").transform.position = new Vector3(190,-267, 100);
						// Cursor580 returns to the top row at y 162, in front at z -130.
						GameObject.Find("Cursor580").transform.position = new Vector3 (-7, 162,-130);
			       if (CtrlSW <= 13) { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   "5," + yListPos + "," + yListSnd); }
	  if (CtrlSW == 27)              { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   "11," + yListPos + "," + yListSnd); }
	  if (CtrlSW == 28)              { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   "12," + yListPos + "," + yListSnd); }
	  if (CtrlSW == 34)              { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   "13," + yListPos + "," + yListSnd); }
	  if (CtrlSW == 39)              { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   "14," + yListPos + "," + yListSnd); }
	  if (CtrlSW == 41)              { GameObject.Find("Script_Itiran").SendMessage("ItiranCreate",
							   "15," + yListPos + "," + yListSnd); }
								}
	      else                             {  short yn3   = 0;
						// Inside the list, a down step that lands on an empty row sends the cursor
						// to the bottom buttons. This also ends the walk through lists shorter
						// than five rows.
						PosN.y = PosN.y - 80;
//E-----ForKeta
if (PosN.y == 162 && GameObject.Find("I011a").GetComponent<GUIText>().text == string.Empty) { yn3 = 1; }
if (PosN.y ==  82 && GameObject.Find("I021a").GetComponent<GUIText>().text == string.Empty) { yn3 = 1; }
if (PosN.y ==   2 && GameObject.Find("I031a").GetComponent<GUIText>().text == string.Empty) { yn3 = 1; }
if (PosN.y == -78 && GameObject.Find("I041a").GetComponent<GUIText>().text == string.Empty) { yn3 = 1; }
if (PosN.y ==-158 && GameObject.Find("I051a").GetComponent<GUIText>().text == string.Empty) { yn3 = 1; }
GameObject.Find("Cursor580").transform.position = PosN;
if (yn3 == 1) { GameObject.Find("Cursor190").transform.position = new Vector3 (190,-267,-130);
                GameObject.Find("Cursor580").transform.position = new Vector3 (-7,-267, 100); }
			}						

		}
if(CtrlSW==21 || CtrlSW==22 || CtrlSW==26 || CtrlSW==33) {
	PosN.y = PosN.y - 80;
// Grid down key. Going below -270 wraps to the top slot of the other column. Empty slots are
// skipped downward by tests ordered top to bottom, so runs cascade, and an empty -190 slot
// continues to -270 in the same column.
if (PosN.x ==-145 && PosN.y < -270  ) {PosN = new Vector3(145,130,-110);}
if (PosN.x == 145 && PosN.y < -270  ) {PosN = new Vector3(-145,130,-110);}

if (PosN.x ==-145 && PosN.y == 130 && GameObject.Find("GSeB01").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145, 50 ,-110);}
if (PosN.x ==-145 && PosN.y == 50  && GameObject.Find("GSeB02").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145,-30 ,-110);}
if (PosN.x ==-145 && PosN.y == -30 && GameObject.Find("GSeB03").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145,-110,-110);}
if (PosN.x ==-145 && PosN.y ==-110 && GameObject.Find("GSeB04").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145,-190,-110);}
if (PosN.x ==-145 && PosN.y ==-190 && GameObject.Find("GSeB05").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145,-270,-110);}

if (PosN.x == 145 && PosN.y == 130 && GameObject.Find("GSeB06").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145, 50 ,-110);}
if (PosN.x == 145 && PosN.y ==  50 && GameObject.Find("GSeB07").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145,-30 ,-110);}
if (PosN.x == 145 && PosN.y == -30 && GameObject.Find("GSeB08").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145,-110,-110);}
if (PosN.x == 145 && PosN.y ==-110 && GameObject.Find("GSeB09").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145,-190,-110);}
if (PosN.x == 145 && PosN.y ==-190 && GameObject.Find("GSeB10").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145,-270,-110);}
GameObject.Find("Cursor290").transform.position = PosN;
		    }
//E-----BLink
if (CtrlSW == 10) { EnterSW = 100; }
if (CtrlSW == 30) { EnterSW = 218; }
if (CtrlSW == 36) { EnterSW = 268; }
// Every down press plays SE03 and returns, like the up key.
GameObject.Find("SEPlayer").SendMessage("SE03Play");

return;
		}

//E-----BSet_Ri
if (PSW == 3) {
// Screens 1 to 4 have two columns at x -105 and 105, so both sideways keys switch columns and keep
// the row. Both tests read the PosN snapshot, so the second line cannot undo the first.
if (CtrlSW >= 1 && CtrlSW <= 4 && PosN.x == -105) {GP.transform.position = new Vector3(105,PosN.y,PosN.z); }
if (CtrlSW >= 1 && CtrlSW <= 4 && PosN.x ==  105) {GP.transform.position = new Vector3(-105,PosN.y,PosN.z); }
// On the bottom button row of list screens, this key steps to the next lower x with wrap: -190 to
// 190, 0 to -190, 190 to 0. The other sideways key goes the opposite way.
if (CtrlSW >= 11 && CtrlSW<= 13 && PosN.y == -267 && PosN.x == -190)
	{GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);}
if (CtrlSW >= 11 && CtrlSW<= 13 && PosN.y == -267 && PosN.x ==    0)
	{GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130);}
if (CtrlSW >= 11 && CtrlSW<= 13 && PosN.y == -267 && PosN.x ==  190)
	{GameObject.Find("Cursor190").transform.position = new Vector3( 0,-267,-130);}

if (CtrlSW >= 27 && CtrlSW<= 28 && PosN.y == -267 && PosN.x == -190)
	{GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);}
if (CtrlSW >= 27 && CtrlSW<= 28 && PosN.y == -267 && PosN.x ==    0)
	{GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130);}
if (CtrlSW >= 27 && CtrlSW<= 28 && PosN.y == -267 && PosN.x ==  190)
	{GameObject.Find("Cursor190").transform.position = new Vector3( 0,-267,-130);}

if (CtrlSW == 34                && PosN.y == -267 && PosN.x == -190)
	{GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);}
if (CtrlSW == 34                && PosN.y == -267 && PosN.x ==    0)
	{GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130);}
if (CtrlSW == 34                && PosN.y == -267 && PosN.x ==  190)
	{GameObject.Find("Cursor190").transform.position = new Vector3( 0,-267,-130);}

if (CtrlSW == 39                && PosN.y == -267 && PosN.x == -190)
	{GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);}
if (CtrlSW == 39                && PosN.y == -267 && PosN.x ==    0)
	{GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130);}
if (CtrlSW == 39                && PosN.y == -267 && PosN.x ==  190)
	{GameObject.Find("Cursor190").transform.position = new Vector3( 0,-267,-130);}

if (CtrlSW == 41                && PosN.y == -267 && PosN.x == -190)
	{GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);}
if (CtrlSW == 41                && PosN.y == -267 && PosN.x ==    0)
	{GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130);}
if (CtrlSW == 41                && PosN.y == -267 && PosN.x ==  190)
	{GameObject.Find("Cursor190").transform.position = new Vector3( 0,-267,-130);}

// The three-column grids, with x at -150, 0 and 150, cycle the same way and keep the row.
// Cursor150 is moved by name; it is also GP on these screens.
if (CtrlSW == 29 && PosN.x == -150) {GameObject.Find("Cursor150").transform.position = new Vector3(150,PosN.y,-120); }
if (CtrlSW == 29 && PosN.x ==    0) {GameObject.Find("Cursor150").transform.position = new Vector3(-150,PosN.y,-120); }
if (CtrlSW == 29 && PosN.x ==  150) {GameObject.Find("Cursor150").transform.position = new Vector3(0,PosN.y,-120); }

if (CtrlSW == 35 && PosN.x == -150) {GameObject.Find("Cursor150").transform.position = new Vector3(150,PosN.y,-120); }
if (CtrlSW == 35 && PosN.x ==    0) {GameObject.Find("Cursor150").transform.position = new Vector3(-150,PosN.y,-120); }
if (CtrlSW == 35 && PosN.x ==  150) {GameObject.Find("Cursor150").transform.position = new Vector3(0,PosN.y,-120); }

if (CtrlSW == 38 && PosN.x == -150) {GameObject.Find("Cursor150").transform.position = new Vector3(150,PosN.y,-120); }
if (CtrlSW == 38 && PosN.x ==    0) {GameObject.Find("Cursor150").transform.position = new Vector3(-150,PosN.y,-120); }
if (CtrlSW == 38 && PosN.x ==  150) {GameObject.Find("Cursor150").transform.position = new Vector3(0,PosN.y,-120); }

if (CtrlSW == 40 && PosN.x == -150) {GameObject.Find("Cursor150").transform.position = new Vector3(150,PosN.y,-120); }
if (CtrlSW == 40 && PosN.x ==    0) {GameObject.Find("Cursor150").transform.position = new Vector3(-150,PosN.y,-120); }
if (CtrlSW == 40 && PosN.x ==  150) {GameObject.Find("Cursor150").transform.position = new Vector3(0,PosN.y,-120); }

// The confirm dialog has only two positions, so this key swaps x between -120 and 120 at z 110.
if (CtrlSW == 995 && PosN.x ==  120 ) {GP.transform.position = new Vector3(-120,-25,110); }
if (CtrlSW == 995 && PosN.x == -120 ) {GP.transform.position = new Vector3( 120,-25,110); }

// Sideways keys also commit the single-choice screens, as the up and down keys do.
if (CtrlSW == 10 ) { EnterSW = 100; }
if (CtrlSW == 30 ) { EnterSW = 218; }
if (CtrlSW == 36 ) { EnterSW = 268; }

if(CtrlSW==21 || CtrlSW==22 || CtrlSW==26 || CtrlSW==33) {
	// On the twelve-slot grids, the column is swapped by negating x. Landing on an empty slot then
	// skips upward using the same chain as the up key. For example, moving from (-145, -110) to an
	// empty right slot at -110 ends at -30 or higher.
	PosN.x = PosN.x * (-1);

if (PosN.x == 145 && PosN.y ==-190 && GameObject.Find("GSeB10").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145,-110,-110);}
if (PosN.x == 145 && PosN.y ==-110 && GameObject.Find("GSeB09").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145,-30 ,-110);}
if (PosN.x == 145 && PosN.y == -30 && GameObject.Find("GSeB08").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145, 50 ,-110);}
if (PosN.x == 145 && PosN.y ==  50 && GameObject.Find("GSeB07").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145, 130,-110);}
if (PosN.x == 145 && PosN.y == 130 && GameObject.Find("GSeB06").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145,-270,-110);}

if (PosN.x ==-145 && PosN.y ==-190 && GameObject.Find("GSeB05").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145,-110,-110);}
if (PosN.x ==-145 && PosN.y ==-110 && GameObject.Find("GSeB04").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145,-30 ,-110);}
if (PosN.x ==-145 && PosN.y == -30 && GameObject.Find("GSeB03").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145, 50 ,-110);}
if (PosN.x ==-145 && PosN.y ==  50 && GameObject.Find("GSeB02").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145, 130,-110);}
if (PosN.x ==-145 && PosN.y == 130 && GameObject.Find("GSeB01").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145,-270,-110);}
GameObject.Find("Cursor290").transform.position = PosN;
		    }
// Sideways keys always play SE03 and return.
GameObject.Find("SEPlayer").SendMessage("SE03Play");
return;
		}
//E-----BSet_Le
if (PSW == 4) {
// For the two-column screens, this key behaves like the other sideways key. On the bottom button
// row and the three-column grids, it steps to the next higher x with wrap: -190 to 0, 0 to 190,
// 190 to -190.
if (CtrlSW >= 1 && CtrlSW <= 4 && PosN.x == -105) {GP.transform.position = new Vector3(105,PosN.y,PosN.z); }
if (CtrlSW >= 1 && CtrlSW <= 4 && PosN.x ==  105) {GP.transform.position = new Vector3(-105,PosN.y,PosN.z); }
if (CtrlSW >= 11 && CtrlSW<= 13 && PosN.y == -267 && PosN.x == -190)
	{GameObject.Find("Cursor190").transform.position = new Vector3(0,-267,-130);}
if (CtrlSW >= 11 && CtrlSW<= 13 && PosN.y == -267 && PosN.x ==    0)
	{GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);}
if (CtrlSW >= 11 && CtrlSW<= 13 && PosN.y == -267 && PosN.x ==  190)
	{GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130);}

if (CtrlSW >= 27 && CtrlSW<= 28 && PosN.y == -267 && PosN.x == -190)
	{GameObject.Find("Cursor190").transform.position = new Vector3(0,-267,-130);}
if (CtrlSW >= 27 && CtrlSW<= 28 && PosN.y == -267 && PosN.x ==    0)
	{GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);}
if (CtrlSW >= 27 && CtrlSW<= 28 && PosN.y == -267 && PosN.x ==  190)
	{GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130);}

if (CtrlSW == 34                && PosN.y == -267 && PosN.x == -190)
	{GameObject.Find("Cursor190").transform.position = new Vector3(0,-267,-130);}
if (CtrlSW == 34                && PosN.y == -267 && PosN.x ==    0)
	{GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);}
if (CtrlSW == 34                && PosN.y == -267 && PosN.x ==  190)
	{GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130);}

if (CtrlSW == 39                && PosN.y == -267 && PosN.x == -190)
	{GameObject.Find("Cursor190").transform.position = new Vector3(0,-267,-130);}
if (CtrlSW == 39                && PosN.y == -267 && PosN.x ==    0)
	{GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);}
if (CtrlSW == 39                && PosN.y == -267 && PosN.x ==  190)
	{GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130);}

if (CtrlSW == 41                && PosN.y == -267 && PosN.x == -190)
	{GameObject.Find("Cursor190").transform.position = new Vector3(0,-267,-130);}
if (CtrlSW == 41                && PosN.y == -267 && PosN.x ==    0)
	{GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);}
if (CtrlSW == 41                && PosN.y == -267 && PosN.x ==  190)
	{GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130);}

if (CtrlSW == 29 && PosN.x == -150) {GameObject.Find("Cursor150").transform.position = new Vector3(0,PosN.y,-120); }
if (CtrlSW == 29 && PosN.x ==    0) {GameObject.Find("Cursor150").transform.position = new Vector3(150,PosN.y,-120); }
if (CtrlSW == 29 && PosN.x ==  150) {GameObject.Find("Cursor150").transform.position = new Vector3(-150,PosN.y,-120); }

if (CtrlSW == 35 && PosN.x == -150) {GameObject.Find("Cursor150").transform.position = new Vector3(0,PosN.y,-120); }
if (CtrlSW == 35 && PosN.x ==    0) {GameObject.Find("Cursor150").transform.position = new Vector3(150,PosN.y,-120); }
if (CtrlSW == 35 && PosN.x ==  150) {GameObject.Find("Cursor150").transform.position = new Vector3(-150,PosN.y,-120); }

if (CtrlSW == 38 && PosN.x == -150) {GameObject.Find("Cursor150").transform.position = new Vector3(0,PosN.y,-120); }
if (CtrlSW == 38 && PosN.x ==    0) {GameObject.Find("Cursor150").transform.position = new Vector3(150,PosN.y,-120); }
if (CtrlSW == 38 && PosN.x ==  150) {GameObject.Find("Cursor150").transform.position = new Vector3(-150,PosN.y,-120); }

if (CtrlSW == 40 && PosN.x == -150) {GameObject.Find("Cursor150").transform.position = new Vector3(0,PosN.y,-120); }
if (CtrlSW == 40 && PosN.x ==    0) {GameObject.Find("Cursor150").transform.position = new Vector3(150,PosN.y,-120); }
if (CtrlSW == 40 && PosN.x ==  150) {GameObject.Find("Cursor150").transform.position = new Vector3(-150,PosN.y,-120); }

if (CtrlSW == 995 && PosN.x ==  120 ) {GP.transform.position = new Vector3(-120,-25,110); }
if (CtrlSW == 995 && PosN.x == -120 ) {GP.transform.position = new Vector3( 120,-25,110); }

if (CtrlSW == 10 ) { EnterSW = 100; }
if (CtrlSW == 30 ) { EnterSW = 218; }
if (CtrlSW == 36 ) { EnterSW = 268; }

if(CtrlSW==21 || CtrlSW==22 || CtrlSW==26 || CtrlSW==33) {
	// As with the other sideways key, the grid column is swapped by negating x and empty slots are
	// skipped upward.
	PosN.x = PosN.x * (-1);

if (PosN.x == 145 && PosN.y ==-190 && GameObject.Find("GSeB10").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145,-110,-110);}
if (PosN.x == 145 && PosN.y ==-110 && GameObject.Find("GSeB09").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145,-30 ,-110);}
if (PosN.x == 145 && PosN.y == -30 && GameObject.Find("GSeB08").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145, 50 ,-110);}
if (PosN.x == 145 && PosN.y ==  50 && GameObject.Find("GSeB07").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145, 130,-110);}
if (PosN.x == 145 && PosN.y == 130 && GameObject.Find("GSeB06").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145,-270,-110);}

if (PosN.x ==-145 && PosN.y ==-190 && GameObject.Find("GSeB05").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145,-110,-110);}
if (PosN.x ==-145 && PosN.y ==-110 && GameObject.Find("GSeB04").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145,-30 ,-110);}
if (PosN.x ==-145 && PosN.y == -30 && GameObject.Find("GSeB03").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145, 50 ,-110);}
if (PosN.x ==-145 && PosN.y ==  50 && GameObject.Find("GSeB02").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (-145, 130,-110);}
if (PosN.x ==-145 && PosN.y == 130 && GameObject.Find("GSeB01").GetComponent<GUIText>().text == string.Empty) {PosN = new Vector3 (145,-270,-110);}
GameObject.Find("Cursor290").transform.position = PosN;
		    }

GameObject.Find("SEPlayer").SendMessage("SE03Play");
return;
		}

//E-----BEnter
if (PSW == 5) {
// Confirm maps the cursor position to the code the matching on-screen button gives, then falls
// through to the handlers below, so keys and taps share one path. For example, screen 2 with the
// cursor at (105, -20) becomes 38. A position that matches nothing leaves PSW at 5, which no later
// step accepts, so nothing happens.
if (CtrlSW == 0  && PosN.y == 225  ) { PSW = 11; }
if (CtrlSW == 0  && PosN.y == 145  ) { PSW = 12; }
if (CtrlSW == 0  && PosN.y ==  65  ) { PSW = 13; }
if (CtrlSW == 0  && PosN.y == - 15 ) { PSW = 14; }
if (CtrlSW == 0  && PosN.y == - 95 ) { PSW = 15; }
if (CtrlSW == 0  && PosN.y == -175 ) { PSW = 16; }
if (CtrlSW == 0  && PosN.y == -255 ) { PSW = 17; }
if (CtrlSW == 1  && PosN.x == -105 && PosN.y == 140 ) { PSW = 21; }
if (CtrlSW == 1  && PosN.x == -105 && PosN.y == 60  ) { PSW = 22; }
if (CtrlSW == 1  && PosN.x == -105 && PosN.y == -20 ) { PSW = 23; }
if (CtrlSW == 1  && PosN.x == -105 && PosN.y == -100) { PSW = 24; }
if (CtrlSW == 1  && PosN.x ==  105 && PosN.y == 140 ) { PSW = 25; }
if (CtrlSW == 1  && PosN.x ==  105 && PosN.y == 60  ) { PSW = 26; }
if (CtrlSW == 1  && PosN.x ==  105 && PosN.y == -20 ) { PSW = 27; }
if (CtrlSW == 1  && PosN.x ==  105 && PosN.y == -100) { PSW = 28; }
if (CtrlSW == 2  && PosN.x == -105 && PosN.y == 140 ) { PSW = 31; }
if (CtrlSW == 2  && PosN.x == -105 && PosN.y == 60  ) { PSW = 32; }
if (CtrlSW == 2  && PosN.x == -105 && PosN.y == -20 ) { PSW = 33; }
if (CtrlSW == 2  && PosN.x == -105 && PosN.y == -100) { PSW = 34; }
if (CtrlSW == 2  && PosN.x == -105 && PosN.y == -180) { PSW = 35; }
if (CtrlSW == 2  && PosN.x ==  105 && PosN.y == 140 ) { PSW = 36; }
if (CtrlSW == 2  && PosN.x ==  105 && PosN.y == 60  ) { PSW = 37; }
if (CtrlSW == 2  && PosN.x ==  105 && PosN.y == -20 ) { PSW = 38; }
if (CtrlSW == 2  && PosN.x ==  105 && PosN.y == -100) { PSW = 39; }
if (CtrlSW == 2  && PosN.x ==  105 && PosN.y == -180) { PSW = 40; }
if (CtrlSW == 3  && PosN.x == -105 && PosN.y == 140 ) { PSW = 41; }
if (CtrlSW == 3  && PosN.x == -105 && PosN.y == 60  ) { PSW = 42; }
if (CtrlSW == 3  && PosN.x == -105 && PosN.y == -20 ) { PSW = 43; }
if (CtrlSW == 3  && PosN.x == -105 && PosN.y == -100) { PSW = 44; }
if (CtrlSW == 3  && PosN.x ==  105 && PosN.y == 140 ) { PSW = 45; }
if (CtrlSW == 3  && PosN.x ==  105 && PosN.y == 60  ) { PSW = 46; }
if (CtrlSW == 3  && PosN.x ==  105 && PosN.y == -20 ) { PSW = 47; }
if (CtrlSW == 3  && PosN.x ==  105 && PosN.y == -100) { PSW = 48; }
if (CtrlSW == 4  && PosN.x == -105 && PosN.y == 140 ) { PSW = 51; }
if (CtrlSW == 4  && PosN.x == -105 && PosN.y == 60  ) { PSW = 52; }
if (CtrlSW == 4  && PosN.x == -105 && PosN.y == -20 ) { PSW = 53; }
if (CtrlSW == 4  && PosN.x ==  105 && PosN.y == 140 ) { PSW = 54; }
if (CtrlSW == 4  && PosN.x ==  105 && PosN.y == 60  ) { PSW = 55; }
if (CtrlSW == 4  && PosN.x ==  105 && PosN.y == -20 ) { PSW = 56; }

// The single-choice screens turn confirm into their only code.
if (CtrlSW == 10 ) { PSW = 100; }
if (CtrlSW == 30 ) { PSW = 218; }
if (CtrlSW == 36 ) { PSW = 268; }
// List screens identify a row by y alone (162, 82, 2, -78, -158) and a bottom button by x at y
// -267. GP was already switched to Cursor190 when the bottom row is active.
if (CtrlSW >= 11 && CtrlSW<= 13 && PosN.y ==  162 ) { PSW = 111; }
if (CtrlSW >= 11 && CtrlSW<= 13 && PosN.y ==   82 ) { PSW = 112; }
if (CtrlSW >= 11 && CtrlSW<= 13 && PosN.y ==    2 ) { PSW = 113; }
if (CtrlSW >= 11 && CtrlSW<= 13 && PosN.y ==  -78 ) { PSW = 114; }
if (CtrlSW >= 11 && CtrlSW<= 13 && PosN.y == -158 ) { PSW = 115; }
if (CtrlSW >= 11 && CtrlSW<= 13 && PosN.y == -267 && PosN.x == -190 ) { PSW = 116; }
if (CtrlSW >= 11 && CtrlSW<= 13 && PosN.y == -267 && PosN.x ==    0 ) { PSW = 117; }
if (CtrlSW >= 11 && CtrlSW<= 13 && PosN.y == -267 && PosN.x ==  190 ) { PSW = 118; }

// Three-choice columns identify the choice by y alone: 20, -60 or -140.
if (CtrlSW >= 14 && CtrlSW <= 16 && PosN.y ==   20 ) { PSW = 121; }
if (CtrlSW >= 14 && CtrlSW <= 16 && PosN.y ==  -60 ) { PSW = 122; }
if (CtrlSW >= 14 && CtrlSW <= 16 && PosN.y == -140 ) { PSW = 123; }

// Grid slots are identified by column x (±145) and row y. The -270 row holds the last two codes.
if (CtrlSW ==  21                && PosN.x == -145 && PosN.y == 130  ) { PSW = 131; }
if (CtrlSW ==  21                && PosN.x == -145 && PosN.y ==  50  ) { PSW = 132; }
if (CtrlSW ==  21                && PosN.x == -145 && PosN.y == -30  ) { PSW = 133; }
if (CtrlSW ==  21                && PosN.x == -145 && PosN.y == -110 ) { PSW = 134; }
if (CtrlSW ==  21                && PosN.x == -145 && PosN.y == -190 ) { PSW = 135; }
if (CtrlSW ==  21                && PosN.x ==  145 && PosN.y == 130  ) { PSW = 136; }
if (CtrlSW ==  21                && PosN.x ==  145 && PosN.y ==  50  ) { PSW = 137; }
if (CtrlSW ==  21                && PosN.x ==  145 && PosN.y == -30  ) { PSW = 138; }
if (CtrlSW ==  21                && PosN.x ==  145 && PosN.y == -110 ) { PSW = 139; }
if (CtrlSW ==  21                && PosN.x ==  145 && PosN.y == -190 ) { PSW = 140; }
if (CtrlSW ==  21                && PosN.x == -145 && PosN.y == -270 ) { PSW = 141; }
if (CtrlSW ==  21                && PosN.x ==  145 && PosN.y == -270 ) { PSW = 142; }

if (CtrlSW ==  22                && PosN.x == -145 && PosN.y == 130  ) { PSW = 151; }
if (CtrlSW ==  22                && PosN.x == -145 && PosN.y ==  50  ) { PSW = 152; }
if (CtrlSW ==  22                && PosN.x == -145 && PosN.y == -30  ) { PSW = 153; }
if (CtrlSW ==  22                && PosN.x == -145 && PosN.y == -110 ) { PSW = 154; }
if (CtrlSW ==  22                && PosN.x == -145 && PosN.y == -190 ) { PSW = 155; }
if (CtrlSW ==  22                && PosN.x ==  145 && PosN.y == 130  ) { PSW = 156; }
if (CtrlSW ==  22                && PosN.x ==  145 && PosN.y ==  50  ) { PSW = 157; }
if (CtrlSW ==  22                && PosN.x ==  145 && PosN.y == -30  ) { PSW = 158; }
if (CtrlSW ==  22                && PosN.x ==  145 && PosN.y == -110 ) { PSW = 159; }
if (CtrlSW ==  22                && PosN.x ==  145 && PosN.y == -190 ) { PSW = 160; }
if (CtrlSW ==  22                && PosN.x == -145 && PosN.y == -270 ) { PSW = 161; }
if (CtrlSW ==  22                && PosN.x ==  145 && PosN.y == -270 ) { PSW = 162; }

// Screen 25's single column is identified by y from 140 down to -180.
if (CtrlSW ==  25                && PosN.y == 140 ) { PSW = 171; }
if (CtrlSW ==  25                && PosN.y == 60  ) { PSW = 172; }
if (CtrlSW ==  25                && PosN.y == -20 ) { PSW = 173; }
if (CtrlSW ==  25                && PosN.y == -100) { PSW = 174; }
if (CtrlSW ==  25                && PosN.y == -180) { PSW = 175; }
if (CtrlSW ==  26                && PosN.x == -145 && PosN.y == 130  ) { PSW = 181; }
if (CtrlSW ==  26                && PosN.x == -145 && PosN.y ==  50  ) { PSW = 182; }
if (CtrlSW ==  26                && PosN.x == -145 && PosN.y == -30  ) { PSW = 183; }
if (CtrlSW ==  26                && PosN.x == -145 && PosN.y == -110 ) { PSW = 184; }
if (CtrlSW ==  26                && PosN.x == -145 && PosN.y == -190 ) { PSW = 185; }
if (CtrlSW ==  26                && PosN.x ==  145 && PosN.y == 130  ) { PSW = 186; }
if (CtrlSW ==  26                && PosN.x ==  145 && PosN.y ==  50  ) { PSW = 187; }
if (CtrlSW ==  26                && PosN.x ==  145 && PosN.y == -30  ) { PSW = 188; }
if (CtrlSW ==  26                && PosN.x ==  145 && PosN.y == -110 ) { PSW = 189; }
if (CtrlSW ==  26                && PosN.x ==  145 && PosN.y == -190 ) { PSW = 190; }
if (CtrlSW ==  26                && PosN.x == -145 && PosN.y == -270 ) { PSW = 191; }
if (CtrlSW ==  26                && PosN.x ==  145 && PosN.y == -270 ) { PSW = 192; }

if (CtrlSW >= 27 && CtrlSW <= 28 && PosN.y ==  162 ) { PSW = 201; }
if (CtrlSW >= 27 && CtrlSW <= 28 && PosN.y ==   82 ) { PSW = 202; }
if (CtrlSW >= 27 && CtrlSW <= 28 && PosN.y ==    2 ) { PSW = 203; }
if (CtrlSW >= 27 && CtrlSW <= 28 && PosN.y ==  -78 ) { PSW = 204; }
if (CtrlSW >= 27 && CtrlSW <= 28 && PosN.y == -158 ) { PSW = 205; }
if (CtrlSW >= 27 && CtrlSW <= 28 && PosN.y == -267 && PosN.x == -190 ) { PSW = 206; }
if (CtrlSW >= 27 && CtrlSW <= 28 && PosN.y == -267 && PosN.x ==    0 ) { PSW = 207; }
if (CtrlSW >= 27 && CtrlSW <= 28 && PosN.y == -267 && PosN.x ==  190 ) { PSW = 208; }

// Three-by-three cells follow the code = base + 3 × row + column rule, with rows at y 180, 100, 20
// and columns at x -150, 0, 150.
if (CtrlSW   == 29                && PosN.x == -150 && PosN.y ==  180  ) { PSW = 209; }
if (CtrlSW   == 29                && PosN.x ==    0 && PosN.y ==  180  ) { PSW = 210; }
if (CtrlSW   == 29                && PosN.x ==  150 && PosN.y ==  180  ) { PSW = 211; }
if (CtrlSW   == 29                && PosN.x == -150 && PosN.y ==  100  ) { PSW = 212; }
if (CtrlSW   == 29                && PosN.x ==    0 && PosN.y ==  100  ) { PSW = 213; }
if (CtrlSW   == 29                && PosN.x ==  150 && PosN.y ==  100  ) { PSW = 214; }
if (CtrlSW   == 29                && PosN.x == -150 && PosN.y ==   20  ) { PSW = 215; }
if (CtrlSW   == 29                && PosN.x ==    0 && PosN.y ==   20  ) { PSW = 216; }
if (CtrlSW   == 29                && PosN.x ==  150 && PosN.y ==   20  ) { PSW = 217; }

if (CtrlSW >= 31 && CtrlSW <= 32 && PosN.y ==   20 ) { PSW = 221; }
if (CtrlSW >= 31 && CtrlSW <= 32 && PosN.y ==  -60 ) { PSW = 222; }
if (CtrlSW >= 31 && CtrlSW <= 32 && PosN.y == -140 ) { PSW = 223; }

if (CtrlSW ==  33                && PosN.x == -145 && PosN.y == 130  ) { PSW = 231; }
if (CtrlSW ==  33                && PosN.x == -145 && PosN.y ==  50  ) { PSW = 232; }
if (CtrlSW ==  33                && PosN.x == -145 && PosN.y == -30  ) { PSW = 233; }
if (CtrlSW ==  33                && PosN.x == -145 && PosN.y == -110 ) { PSW = 234; }
if (CtrlSW ==  33                && PosN.x == -145 && PosN.y == -190 ) { PSW = 235; }
if (CtrlSW ==  33                && PosN.x ==  145 && PosN.y == 130  ) { PSW = 236; }
if (CtrlSW ==  33                && PosN.x ==  145 && PosN.y ==  50  ) { PSW = 237; }
if (CtrlSW ==  33                && PosN.x ==  145 && PosN.y == -30  ) { PSW = 238; }
if (CtrlSW ==  33                && PosN.x ==  145 && PosN.y == -110 ) { PSW = 239; }
if (CtrlSW ==  33                && PosN.x ==  145 && PosN.y == -190 ) { PSW = 240; }
if (CtrlSW ==  33                && PosN.x == -145 && PosN.y == -270 ) { PSW = 241; }
if (CtrlSW ==  33                && PosN.x ==  145 && PosN.y == -270 ) { PSW = 242; }

if (CtrlSW ==  34                && PosN.y ==  162 ) { PSW = 251; }
if (CtrlSW ==  34                && PosN.y ==   82 ) { PSW = 252; }
if (CtrlSW ==  34                && PosN.y ==    2 ) { PSW = 253; }
if (CtrlSW ==  34                && PosN.y ==  -78 ) { PSW = 254; }
if (CtrlSW ==  34                && PosN.y == -158 ) { PSW = 255; }
if (CtrlSW ==  34                && PosN.y == -267 && PosN.x == -190 ) { PSW = 256; }
if (CtrlSW ==  34                && PosN.y == -267 && PosN.x ==    0 ) { PSW = 257; }
if (CtrlSW ==  34                && PosN.y == -267 && PosN.x ==  190 ) { PSW = 258; }

if (CtrlSW   == 35                && PosN.x == -150 && PosN.y ==  180  ) { PSW = 259; }
if (CtrlSW   == 35                && PosN.x ==    0 && PosN.y ==  180  ) { PSW = 260; }
if (CtrlSW   == 35                && PosN.x ==  150 && PosN.y ==  180  ) { PSW = 261; }
if (CtrlSW   == 35                && PosN.x == -150 && PosN.y ==  100  ) { PSW = 262; }
if (CtrlSW   == 35                && PosN.x ==    0 && PosN.y ==  100  ) { PSW = 263; }
if (CtrlSW   == 35                && PosN.x ==  150 && PosN.y ==  100  ) { PSW = 264; }
if (CtrlSW   == 35                && PosN.x == -150 && PosN.y ==   20  ) { PSW = 265; }
if (CtrlSW   == 35                && PosN.x ==    0 && PosN.y ==   20  ) { PSW = 266; }
if (CtrlSW   == 35                && PosN.x ==  150 && PosN.y ==   20  ) { PSW = 267; }

if (CtrlSW ==  37                && PosN.y ==   20  ) { PSW = 269; }
if (CtrlSW ==  37                && PosN.y ==  -60  ) { PSW = 270; }
if (CtrlSW ==  37                && PosN.y == -140  ) { PSW = 271; }

if (CtrlSW   == 38                && PosN.x == -150 && PosN.y ==  180  ) { PSW = 272; }
if (CtrlSW   == 38                && PosN.x ==    0 && PosN.y ==  180  ) { PSW = 273; }
if (CtrlSW   == 38                && PosN.x ==  150 && PosN.y ==  180  ) { PSW = 274; }
if (CtrlSW   == 38                && PosN.x == -150 && PosN.y ==  100  ) { PSW = 275; }
if (CtrlSW   == 38                && PosN.x ==    0 && PosN.y ==  100  ) { PSW = 276; }
if (CtrlSW   == 38                && PosN.x ==  150 && PosN.y ==  100  ) { PSW = 277; }
if (CtrlSW   == 38                && PosN.x == -150 && PosN.y ==   20  ) { PSW = 278; }
if (CtrlSW   == 38                && PosN.x ==    0 && PosN.y ==   20  ) { PSW = 279; }
if (CtrlSW   == 38                && PosN.x ==  150 && PosN.y ==   20  ) { PSW = 280; }

if (CtrlSW ==  39                && PosN.y ==  162 ) { PSW = 281; }
if (CtrlSW ==  39                && PosN.y ==   82 ) { PSW = 282; }
if (CtrlSW ==  39                && PosN.y ==    2 ) { PSW = 283; }
if (CtrlSW ==  39                && PosN.y ==  -78 ) { PSW = 284; }
if (CtrlSW ==  39                && PosN.y == -158 ) { PSW = 285; }
if (CtrlSW ==  39                && PosN.y == -267 && PosN.x == -190 ) { PSW = 286; }
if (CtrlSW ==  39                && PosN.y == -267 && PosN.x ==    0 ) { PSW = 287; }
if (CtrlSW ==  39                && PosN.y == -267 && PosN.x ==  190 ) { PSW = 288; }

if (CtrlSW   == 40                && PosN.x == -150 && PosN.y ==  180  ) { PSW = 289; }
if (CtrlSW   == 40                && PosN.x ==    0 && PosN.y ==  180  ) { PSW = 290; }
if (CtrlSW   == 40                && PosN.x ==  150 && PosN.y ==  180  ) { PSW = 291; }
if (CtrlSW   == 40                && PosN.x == -150 && PosN.y ==  100  ) { PSW = 292; }
if (CtrlSW   == 40                && PosN.x ==    0 && PosN.y ==  100  ) { PSW = 293; }
if (CtrlSW   == 40                && PosN.x ==  150 && PosN.y ==  100  ) { PSW = 294; }
if (CtrlSW   == 40                && PosN.x == -150 && PosN.y ==   20  ) { PSW = 295; }
if (CtrlSW   == 40                && PosN.x ==    0 && PosN.y ==   20  ) { PSW = 296; }
if (CtrlSW   == 40                && PosN.x ==  150 && PosN.y ==   20  ) { PSW = 297; }

if (CtrlSW ==  41                && PosN.y ==  162 ) { PSW = 298; }
if (CtrlSW ==  41                && PosN.y ==   82 ) { PSW = 299; }
if (CtrlSW ==  41                && PosN.y ==    2 ) { PSW = 300; }
if (CtrlSW ==  41                && PosN.y ==  -78 ) { PSW = 301; }
if (CtrlSW ==  41                && PosN.y == -158 ) { PSW = 302; }
if (CtrlSW ==  41                && PosN.y == -267 && PosN.x == -190 ) { PSW = 303; }
if (CtrlSW ==  41                && PosN.y == -267 && PosN.x ==    0 ) { PSW = 304; }
if (CtrlSW ==  41                && PosN.y == -267 && PosN.x ==  190 ) { PSW = 305; }
// Confirm dialog: the left answer gives 996 and the right answer 997.
if (CtrlSW == 995 && PosN.x == -120 ) { PSW = 996; }
if (CtrlSW == 995 && PosN.x ==  120 ) { PSW = 997; }
			}

//E-----BEnter
if (PSW == 6) {
// Back jumps the cursor to the screen's last item and commits that item's code at once. For
// example, screen 1 goes to (105, -100) with code 28. Screen 0 also requests background mode 4, as
// choosing its item 17 does.
if (CtrlSW == 0 ) { GP.transform.position = new Vector3 (0,-255,-110); EnterSW = 17; }
if (CtrlSW == 1 ) { GP.transform.position = new Vector3 (105,-100,-110); EnterSW = 28; }
if (CtrlSW == 2 ) { GP.transform.position = new Vector3 (105,-180,-110); EnterSW = 40; }
if (CtrlSW == 3 ) { GP.transform.position = new Vector3 (105,-100,-110); EnterSW = 48; }
if (CtrlSW == 4 ) { GP.transform.position = new Vector3 (105, -20,-110); EnterSW = 56; }
// The three-choice columns go to their third choice at y -140.
if (CtrlSW == 14) { GP.transform.position = new Vector3 ( 0,-140,-150); EnterSW = 123;}
if (CtrlSW == 15) { GP.transform.position = new Vector3 ( 0,-140,-150); EnterSW = 123;}
if (CtrlSW == 16) { GP.transform.position = new Vector3 ( 0,-140,-150); EnterSW = 123;}
if (CtrlSW == 21) { GP.transform.position = new Vector3 ( 145,-270,-110); EnterSW = 142;}
if (CtrlSW == 22) { GP.transform.position = new Vector3 ( 145,-270,-110); EnterSW = 162;}
if (CtrlSW == 25) { GP.transform.position = new Vector3 ( 0,-180,-110); EnterSW = 175;}
if (CtrlSW == 26) { GP.transform.position = new Vector3 ( 145,-270,-110); EnterSW = 192;}
// Three-by-three grids go to the bottom-right cell at (150, 20).
if (CtrlSW == 29) { GP.transform.position = new Vector3( 150,+20,-120); EnterSW = 217;}
if (CtrlSW == 31) { GP.transform.position = new Vector3 ( 0,-140,-150); EnterSW = 223;}
if (CtrlSW == 32) { GP.transform.position = new Vector3 ( 0,-140,-150); EnterSW = 223;}
if (CtrlSW == 33) { GP.transform.position = new Vector3 ( 145,-270,-110); EnterSW = 242;}
if (CtrlSW == 35) { GP.transform.position = new Vector3( 150,+20,-120); EnterSW = 267;}
if (CtrlSW == 37) { GP.transform.position = new Vector3 ( 0,-140,-150); EnterSW = 271;}
if (CtrlSW == 38) { GP.transform.position = new Vector3( 150,+20,-120); EnterSW = 280;}
if (CtrlSW == 40) { GP.transform.position = new Vector3( 150,+20,-120); EnterSW = 297;}
// On the confirm dialog, back takes the right-hand answer, 997.
if (CtrlSW == 995) { GP.transform.position = new Vector3 ( 120,-25,110); EnterSW = 997; }

if (CtrlSW == 10 ) { EnterSW = 100; }
if (CtrlSW == 30 ) { EnterSW = 218; }
if (CtrlSW == 36 ) { EnterSW = 268; }
if (CtrlSW == 0)                           { HaikeiDisplay((short)4); }
if((CtrlSW>=11 && CtrlSW<=13)||(CtrlSW>=27 && CtrlSW<=28)
   ||CtrlSW==34||CtrlSW==39||CtrlSW==41)   {
		// On list screens, back parks Cursor580, shows Cursor190 under the right-hand bottom
		// button, and commits that button's code: 118, 208, 258, 288 or 305. yListCrs is not
		// written on this path.
		GameObject.Find("Cursor580").transform.position = new Vector3 (-7,-267, 100);
		GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);
	if (CtrlSW >= 11 && CtrlSW <= 13 ) { EnterSW = 118; }
	if (CtrlSW >= 27 && CtrlSW <= 28 ) { EnterSW = 208; }
	if (CtrlSW == 34 ) { EnterSW = 258; }
	if (CtrlSW == 39 ) { EnterSW = 288; }
	if (CtrlSW == 41 ) { EnterSW = 305; }
					} 
// Back plays SE02 and returns.
GameObject.Find("SEPlayer").SendMessage("SE02Play");
return;
		}

//E-----BScreen
if (PSW == 7 || PSW == 8 || PSW == 9 || PSW == 10 ) {
// Key 7 plays SE04, and keys 8 to 10 play SE01.
if (PSW == 7) { GameObject.Find("SEPlayer").SendMessage("SE04Play"); }
if (PSW != 7) { GameObject.Find("SEPlayer").SendMessage("SE01Play"); }
// Code 8 calls CtrlPositionChange and then ButtonSLDPosSet, and commits nothing, so input stays
// live in the next call.
if (PSW == 8) { CPositionSet.CtrlPositionChange(); ButtonSLDPosSet(); }
// Codes 7, 9 and 10 are committed unchanged as EnterSW.
if (PSW != 8) { EnterSW = PSW; }
return;
		}

//E-----BMenu
if (PSW >= 11 && PSW<= 17) {
// Menu choices 11 to 17 place Cursor420 on rows 80 units apart, from y 225 down to -255, before
// committing. Choice 17 also requests background mode 4.
if (PSW == 11  ){ GameObject.Find("Cursor420").transform.position = new Vector3(0, 225,-110); }
if (PSW == 12  ){ GameObject.Find("Cursor420").transform.position = new Vector3(0, 145,-110); }
if (PSW == 13  ){ GameObject.Find("Cursor420").transform.position = new Vector3(0,  65,-110); }
if (PSW == 14  ){ GameObject.Find("Cursor420").transform.position = new Vector3(0, - 15,-110);}
if (PSW == 15  ){ GameObject.Find("Cursor420").transform.position = new Vector3(0, - 95,-110);}
if (PSW == 16  ){ GameObject.Find("Cursor420").transform.position = new Vector3(0, -175,-110);}
if (PSW == 17  ){ GameObject.Find("Cursor420").transform.position = new Vector3(0, -255,-110);
		HaikeiDisplay((short)4); }
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//E-----BClass
if (PSW >= 21 && PSW <= 28) {
// Each selection handler from here on places its cursor on the chosen item, plays SE01 and commits
// the code as EnterSW, unless a check refuses it. On the two-column screens, the first half of
// each range is the left column at x -105.
if (PSW == 21  ){ GP.transform.position = new Vector3(-105, 140,-110); }
if (PSW == 22  ){ GP.transform.position = new Vector3(-105, 60 ,-110); }
if (PSW == 23  ){ GP.transform.position = new Vector3(-105,- 20,-110); }
if (PSW == 24  ){ GP.transform.position = new Vector3(-105,-100,-110); }
if (PSW == 25  ){ GP.transform.position = new Vector3( 105, 140,-110); }
if (PSW == 26  ){ GP.transform.position = new Vector3( 105, 60 ,-110); }
if (PSW == 27  ){ GP.transform.position = new Vector3( 105,- 20,-110); }
if (PSW == 28  ){ GP.transform.position = new Vector3( 105,-100,-110); }
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//E-----BPartyMem
if (PSW >= 31 && PSW <= 40) {
// Screen 2's ten slots place GP at x -105 or 105 and at rows y 140 down to -180.
if (PSW == 31  ){ GP.transform.position = new Vector3(-105, 140,-110); }
if (PSW == 32  ){ GP.transform.position = new Vector3(-105, 60 ,-110); }
if (PSW == 33  ){ GP.transform.position = new Vector3(-105,- 20,-110); }
if (PSW == 34  ){ GP.transform.position = new Vector3(-105,-100,-110); }
if (PSW == 35  ){ GP.transform.position = new Vector3(-105,-180,-110); }
if (PSW == 36  ){ GP.transform.position = new Vector3( 105, 140,-110); }
if (PSW == 37  ){ GP.transform.position = new Vector3( 105, 60 ,-110); }
if (PSW == 38  ){ GP.transform.position = new Vector3( 105,- 20,-110); }
if (PSW == 39  ){ GP.transform.position = new Vector3( 105,-100,-110); }
if (PSW == 40  ){ GP.transform.position = new Vector3( 105,-180,-110); }
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//E-----BSearch
if (PSW >= 41 && PSW <= 48) {
// Screen 3's eight slots use the same coordinates as screen 1.
if (PSW == 41  ){ GP.transform.position = new Vector3(-105, 140,-110); }
if (PSW == 42  ){ GP.transform.position = new Vector3(-105, 60 ,-110); }
if (PSW == 43  ){ GP.transform.position = new Vector3(-105,- 20,-110); }
if (PSW == 44  ){ GP.transform.position = new Vector3(-105,-100,-110); }
if (PSW == 45  ){ GP.transform.position = new Vector3( 105, 140,-110); }
if (PSW == 46  ){ GP.transform.position = new Vector3( 105, 60 ,-110); }
if (PSW == 47  ){ GP.transform.position = new Vector3( 105,- 20,-110); }
if (PSW == 48  ){ GP.transform.position = new Vector3( 105,-100,-110); }
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//E-----BStatus
if (PSW >= 51 && PSW <= 56) {
// Screen 4's six slots use the rows at y 140, 60 and -20.
if (PSW == 51  ){ GP.transform.position = new Vector3(-105, 140,-110); }
if (PSW == 52  ){ GP.transform.position = new Vector3(-105, 60 ,-110); }
if (PSW == 53  ){ GP.transform.position = new Vector3(-105,- 20,-110); }
if (PSW == 54  ){ GP.transform.position = new Vector3( 105, 140,-110); }
if (PSW == 55  ){ GP.transform.position = new Vector3( 105, 60 ,-110); }
if (PSW == 56  ){ GP.transform.position = new Vector3( 105,- 20,-110); }
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//E-----BBuy
if (PSW == 100 || PSW == 218 || PSW == 268 ) { GameObject.Find("SEPlayer").SendMessage("SE01Play");
	// The single-choice codes need no cursor placement and just commit.
	EnterSW = PSW; }
if (PSW >= 111 && PSW <= 115) {
// ybT is the row index, 0 to 4, and picks the row's text object from the yby table.
short ybT = (short)(PSW - 111);
string[] yby = {"I013a","I023a","I033a","I043a","I053a"};
string       ybW =   GameObject.Find(yby[ybT]).GetComponent<GUIText>().text;
// ybU classifies the row: 0 is selectable, 1 is marked by the fixed text tested below, and 2 is
// empty.
short        ybX =  (short)ybW.Length;
short        ybU = 0;
	    // Cursor190 is pushed behind on every row press, since the list row now holds the cursor.
	    GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,100); 
if (ybW == null || ybW == string.Empty ) { ybU = 2; }
// The marker test reads the four characters that end one before the last character of the row text
// and compares them with a fixed string. It runs only for non-empty rows.
if (ybU == 0 && ybW.Substring(ybX-5,4) == "品切れ中") { ybU = 1; }
// Rows of class 0 or 1 take the cursor. An empty row leaves Cursor580 where it was, plays the
// sound and commits nothing.
if (PSW == 111 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,162,-130); }
if (PSW == 112 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,82 ,-130); }
if (PSW == 113 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,2  ,-130); }
if (PSW == 114 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,-78,-130); }
if (PSW == 115 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,-158,-130); }
GameObject.Find("SEPlayer").SendMessage("SE01Play");
if (ybU == 0) { EnterSW = PSW; }
//Y----OutOfStock
if (ybU == 1) { Vector3 ybV = GameObject.Find("Cursor580"). transform.position;
	        GameObject.Find("Cursor58w").transform.position =
	         new Vector3 (ybV.x,ybV.y,-130);
	        GameObject.Find("Cursor580").transform.position =
		 new Vector3 (ybV.x,ybV.y,100);
		GameObject.Find("Cursor580").layer = 0;
 		ErrorSW = 20; CtrlSWSv = CtrlSW; EnterSW = 998;
		}
}

//E-----BBuySell
if (PSW >= 116 && PSW <= 118) {
 	// The row cursor's position is saved in yListCrs before Cursor580 is parked. Cursor190 then
 	// marks the chosen bottom button and the code is committed.
 	yListCrs = GameObject.Find("Cursor580").transform.position;
	GameObject.Find("Cursor580").transform.position = new Vector3(-7,-267, 100);
if (PSW == 116) { GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130);}
if (PSW == 117) { GameObject.Find("Cursor190").transform.position = new Vector3(0,-267,-130);}
if (PSW == 118) { GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);}
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//E-----BLevel1
if (PSW >= 121 && PSW <= 123) {
if (PSW == 121  ){ GP.transform.position = new Vector3( 0, 20,-150);}
if (PSW == 122  ){ GP.transform.position = new Vector3( 0, -60,-150);}
if (PSW == 123  ){ GP.transform.position = new Vector3( 0,-140,-150);}
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//M-----BEqu1
if (PSW >= 131 && PSW <= 142) {
// A slot commits only when its GSeB text is non-empty; the bottom-row codes 141 and 142 always
// commit. On an empty slot, PosN still holds the current position of Cursor290, which is GP here,
// so the cursor does not move although the sound plays.
short yb2 = 0;
if (PSW == 131 && GameObject.Find("GSeB01").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,130,-110); yb2 = 1; }
if (PSW == 132 && GameObject.Find("GSeB02").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,50 ,-110); yb2 = 1; }
if (PSW == 133 && GameObject.Find("GSeB03").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,-30,-110); yb2 = 1; }
if (PSW == 134 && GameObject.Find("GSeB04").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,-110,-110);yb2 = 1; }
if (PSW == 135 && GameObject.Find("GSeB05").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,-190,-110);yb2 = 1; }
if (PSW == 136 && GameObject.Find("GSeB06").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,130,-110); yb2 = 1; }
if (PSW == 137 && GameObject.Find("GSeB07").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,50 ,-110); yb2 = 1; }
if (PSW == 138 && GameObject.Find("GSeB08").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,-30,-110); yb2 = 1; }
if (PSW == 139 && GameObject.Find("GSeB09").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,-110,-110);yb2 = 1; }
if (PSW == 140 && GameObject.Find("GSeB10").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,-190,-110);yb2 = 1; }
if (PSW == 141) { PosN = new Vector3(-145,-270,-110);yb2 = 1; }
if (PSW == 142) { PosN = new Vector3( 145,-270,-110);yb2 = 1; }
GameObject.Find("Cursor290").transform.position = PosN;
GameObject.Find("SEPlayer").SendMessage("SE01Play");
	     if (yb2 == 1) { EnterSW = PSW; }	}

//M-----BEqu2
if (PSW >= 151 && PSW <= 162) {
// Same slot rule for screen 22's codes 151 to 162.
short yb3 = 0;
if (PSW == 151 && GameObject.Find("GSeB01").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,130,-110); yb3 = 1; }
if (PSW == 152 && GameObject.Find("GSeB02").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,50 ,-110); yb3 = 1; }
if (PSW == 153 && GameObject.Find("GSeB03").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,-30,-110); yb3 = 1; }
if (PSW == 154 && GameObject.Find("GSeB04").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,-110,-110);yb3 = 1; }
if (PSW == 155 && GameObject.Find("GSeB05").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,-190,-110);yb3 = 1; }
if (PSW == 156 && GameObject.Find("GSeB06").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,130,-110); yb3 = 1; }
if (PSW == 157 && GameObject.Find("GSeB07").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,50 ,-110); yb3 = 1; }
if (PSW == 158 && GameObject.Find("GSeB08").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,-30,-110); yb3 = 1; }
if (PSW == 159 && GameObject.Find("GSeB09").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,-110,-110);yb3 = 1; }
if (PSW == 160 && GameObject.Find("GSeB10").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,-190,-110);yb3 = 1; }
if (PSW == 161) { PosN = new Vector3(-145,-270,-110);yb3 = 1; }
if (PSW == 162) { PosN = new Vector3( 145,-270,-110);yb3 = 1; }
GameObject.Find("Cursor290").transform.position = PosN;
GameObject.Find("SEPlayer").SendMessage("SE01Play");
	     if (yb3 == 1) { EnterSW = PSW; }	}

//E-----BLevel5
if (PSW >= 171 && PSW <= 175) {
// Screen 25's choices place Cursor420 (GP) in a single column at x 0.
if (PSW == 171  ){ GP.transform.position = new Vector3( 0, 140,-110);}
if (PSW == 172  ){ GP.transform.position = new Vector3( 0, 60 ,-110);}
if (PSW == 173  ){ GP.transform.position = new Vector3( 0,- 20,-110);}
if (PSW == 174  ){ GP.transform.position = new Vector3( 0,-100,-110);}
if (PSW == 175  ){ GP.transform.position = new Vector3( 0,-180,-110);}
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//M-----BEqu5
if (PSW >= 181 && PSW <= 192) {
// Same slot rule for screen 26's codes 181 to 192.
short yb3 = 0;
if (PSW == 181 && GameObject.Find("GSeB01").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,130,-110); yb3 = 1; }
if (PSW == 182 && GameObject.Find("GSeB02").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,50 ,-110); yb3 = 1; }
if (PSW == 183 && GameObject.Find("GSeB03").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,-30,-110); yb3 = 1; }
if (PSW == 184 && GameObject.Find("GSeB04").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,-110,-110);yb3 = 1; }
if (PSW == 185 && GameObject.Find("GSeB05").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,-190,-110);yb3 = 1; }
if (PSW == 186 && GameObject.Find("GSeB06").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,130,-110); yb3 = 1; }
if (PSW == 187 && GameObject.Find("GSeB07").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,50 ,-110); yb3 = 1; }
if (PSW == 188 && GameObject.Find("GSeB08").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,-30,-110); yb3 = 1; }
if (PSW == 189 && GameObject.Find("GSeB09").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,-110,-110);yb3 = 1; }
if (PSW == 190 && GameObject.Find("GSeB10").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,-190,-110);yb3 = 1; }
if (PSW == 191) { PosN = new Vector3(-145,-270,-110);yb3 = 1; }
if (PSW == 192) { PosN = new Vector3( 145,-270,-110);yb3 = 1; }
GameObject.Find("Cursor290").transform.position = PosN;
GameObject.Find("SEPlayer").SendMessage("SE01Play");
	     if (yb3 == 1) { EnterSW = PSW; }	}

//B-----BSell1
if (PSW >= 201 && PSW <= 205) {
// ybT is the row index, 0 to 4. Sell rows read the I0n1a text objects.
short ybT = (short)(PSW - 201);
string[] yby = {"I011a","I021a","I031a","I041a","I051a"};
string       ybW =   GameObject.Find(yby[ybT]).GetComponent<GUIText>().text;
short        ybU = 0;
// Sell rows are classified by the material colour of the row text. KDB.Iro[1] gives class 2 and
// KDB.Iro[4] gives class 1; the Iro[4] test runs second, so it wins if both colours are equal.
// Empty text gives class 3, overriding both.
if (GameObject.Find(yby[ybT]).GetComponent<GUIText>().material.color == KDB.Iro[1] ) { ybU = 2; }
if (GameObject.Find(yby[ybT]).GetComponent<GUIText>().material.color == KDB.Iro[4] ) { ybU = 1; }
if (ybW == null || ybW == string.Empty ) { ybU = 3; }
// Cursor190 goes behind on every row press.
GameObject.Find("Cursor190").transform.position = new Vector3(190,-267, 100);
if (PSW == 201 && ybU <= 2) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,162,-130); }
if (PSW == 202 && ybU <= 2) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,82 ,-130); }
if (PSW == 203 && ybU <= 2) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,2  ,-130); }
if (PSW == 204 && ybU <= 2) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,-78,-130); }
if (PSW == 205 && ybU <= 2) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,-158,-130); }
GameObject.Find("SEPlayer").SendMessage("SE01Play");
// Only class 0 commits. Classes 1 and 2 still move the cursor onto the row, and class 3 leaves it
// where it was.
if (ybU == 0) { EnterSW = PSW; }
//M----OutOfStockEqu
if (ybU == 1 || ybU == 2) { Vector3 ybV = GameObject.Find("Cursor580"). transform.position;
	 GameObject.Find("Cursor58w").transform.position =
	  new Vector3 (ybV.x,ybV.y,-130);
	   GameObject.Find("Cursor580").transform.position =
	    new Vector3 (ybV.x,ybV.y,100);
GameObject.Find("Cursor580").layer = 0;
// Class 1 starts error step 21 and class 2 starts step 25. Both use the same cursor swap as the
// buy path, keep the screen in CtrlSWSv and set EnterSW 998.
if (ybU == 1) { ErrorSW = 21; }
if (ybU == 2) { ErrorSW = 25; }
CtrlSWSv = CtrlSW; EnterSW = 998;
		}
}

//E-----BBuySell
if (PSW >= 206 && PSW <= 208) {
 	// As with the buy list, the row cursor is saved in yListCrs before Cursor190 takes over the
 	// bottom row.
 	yListCrs = GameObject.Find("Cursor580").transform.position;
	GameObject.Find("Cursor580").transform.position = new Vector3(-7,-267, 100);
if (PSW == 206) { GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130);}
if (PSW == 207) { GameObject.Find("Cursor190").transform.position = new Vector3(0,-267,-130);}
if (PSW == 208) { GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);}
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//M-----BEqu3
if (PSW >= 209 && PSW <= 217) {
// Cursor150 is placed directly rather than through GP; on screen 29 GP is Cursor150 anyway. Every
// cell commits.
if (PSW == 209  ){ GameObject.Find("Cursor150").transform.position = new Vector3(-150,180,-120);}
if (PSW == 210  ){ GameObject.Find("Cursor150").transform.position = new Vector3(   0,180,-120);}
if (PSW == 211  ){ GameObject.Find("Cursor150").transform.position = new Vector3( 150,180,-120);}
if (PSW == 212  ){ GameObject.Find("Cursor150").transform.position = new Vector3(-150,100,-120);}
if (PSW == 213  ){ GameObject.Find("Cursor150").transform.position = new Vector3(   0,100,-120);}
if (PSW == 214  ){ GameObject.Find("Cursor150").transform.position = new Vector3( 150,100,-120);}
if (PSW == 215  ){ GameObject.Find("Cursor150").transform.position = new Vector3(-150, 20,-120);}
if (PSW == 216  ){ GameObject.Find("Cursor150").transform.position = new Vector3(   0, 20,-120);}
if (PSW == 217  ){ GameObject.Find("Cursor150").transform.position = new Vector3( 150, 20,-120);}
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//E-----BLevel7
if (PSW >= 221 && PSW <= 223) {
// The three-choice column of screens 31 and 32 places GP at x 0 and commits.
if (PSW == 221  ){ GP.transform.position = new Vector3( 0, 20,-150);}
if (PSW == 222  ){ GP.transform.position = new Vector3( 0, -60,-150);}
if (PSW == 223  ){ GP.transform.position = new Vector3( 0,-140,-150);}
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//M-----BEqu4
if (PSW >= 231 && PSW <= 242) {
// Same slot rule for screen 33's codes 231 to 242.
short yb3 = 0;
if (PSW == 231 && GameObject.Find("GSeB01").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,130,-110); yb3 = 1; }
if (PSW == 232 && GameObject.Find("GSeB02").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,50 ,-110); yb3 = 1; }
if (PSW == 233 && GameObject.Find("GSeB03").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,-30,-110); yb3 = 1; }
if (PSW == 234 && GameObject.Find("GSeB04").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,-110,-110);yb3 = 1; }
if (PSW == 235 && GameObject.Find("GSeB05").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3(-145,-190,-110);yb3 = 1; }
if (PSW == 236 && GameObject.Find("GSeB06").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,130,-110); yb3 = 1; }
if (PSW == 237 && GameObject.Find("GSeB07").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,50 ,-110); yb3 = 1; }
if (PSW == 238 && GameObject.Find("GSeB08").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,-30,-110); yb3 = 1; }
if (PSW == 239 && GameObject.Find("GSeB09").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,-110,-110);yb3 = 1; }
if (PSW == 240 && GameObject.Find("GSeB10").GetComponent<GUIText>().text != string.Empty)
     { PosN = new Vector3( 145,-190,-110);yb3 = 1; }
if (PSW == 241) { PosN = new Vector3(-145,-270,-110);yb3 = 1; }
if (PSW == 242) { PosN = new Vector3( 145,-270,-110);yb3 = 1; }
GameObject.Find("Cursor290").transform.position = PosN;
GameObject.Find("SEPlayer").SendMessage("SE01Play");
	     if (yb3 == 1) { EnterSW = PSW; }	}

//B-----BSell1
if (PSW >= 251 && PSW <= 255) {
// ybT selects the row among the I0n1a texts for screen 34.
short ybT = (short)(PSW - 251);
string[] yby = {"I011a","I021a","I031a","I041a","I051a"};
string       ybW =   GameObject.Find(yby[ybT]).GetComponent<GUIText>().text;
short        ybU = 0;
// Here only KDB.Iro[1] blocks a row, starting error step 31. Empty rows are ignored without an
// error.
if (GameObject.Find(yby[ybT]).GetComponent<GUIText>().material.color == KDB.Iro[1] ) { ybU = 1; }
if (ybW == null || ybW == string.Empty ) { ybU = 2; }
GameObject.Find("Cursor190").transform.position = new Vector3(190,-267, 100);
if (PSW == 251 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,162,-130); }
if (PSW == 252 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,82 ,-130); }
if (PSW == 253 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,2  ,-130); }
if (PSW == 254 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,-78,-130); }
if (PSW == 255 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,-158,-130); }
GameObject.Find("SEPlayer").SendMessage("SE01Play");
if (ybU == 0) { EnterSW = PSW; }
//Y----OutOfStock
if (ybU == 1) { Vector3 ybV = GameObject.Find("Cursor580"). transform.position;
	        GameObject.Find("Cursor58w").transform.position =
	         new Vector3 (ybV.x,ybV.y,-130);
	        GameObject.Find("Cursor580").transform.position =
		 new Vector3 (ybV.x,ybV.y,100);
		GameObject.Find("Cursor580").layer = 0;
 		// Error step 31 uses the same cursor swap and EnterSW 998 as the other refused rows.
 		ErrorSW = 31; CtrlSWSv = CtrlSW; EnterSW = 998;
		}
}

//E-----BBuySell
if (PSW >= 256 && PSW <= 258) {
 	// As with the other lists, the row cursor is saved in yListCrs before the bottom row takes
 	// over.
 	yListCrs = GameObject.Find("Cursor580").transform.position;
	GameObject.Find("Cursor580").transform.position = new Vector3(-7,-267, 100);
if (PSW == 256) { GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130);}
if (PSW == 257) { GameObject.Find("Cursor190").transform.position = new Vector3(0,-267,-130);}
if (PSW == 258) { GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);}
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//M-----BEqu6
if (PSW >= 259 && PSW <= 267) {
// Screen 35's cells place Cursor150 and always commit.
if (PSW == 259  ){ GameObject.Find("Cursor150").transform.position = new Vector3(-150,180,-120);}
if (PSW == 260  ){ GameObject.Find("Cursor150").transform.position = new Vector3(   0,180,-120);}
if (PSW == 261  ){ GameObject.Find("Cursor150").transform.position = new Vector3( 150,180,-120);}
if (PSW == 262  ){ GameObject.Find("Cursor150").transform.position = new Vector3(-150,100,-120);}
if (PSW == 263  ){ GameObject.Find("Cursor150").transform.position = new Vector3(   0,100,-120);}
if (PSW == 264  ){ GameObject.Find("Cursor150").transform.position = new Vector3( 150,100,-120);}
if (PSW == 265  ){ GameObject.Find("Cursor150").transform.position = new Vector3(-150, 20,-120);}
if (PSW == 266  ){ GameObject.Find("Cursor150").transform.position = new Vector3(   0, 20,-120);}
if (PSW == 267  ){ GameObject.Find("Cursor150").transform.position = new Vector3( 150, 20,-120);}
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//E-----BLevel9
if (PSW >= 269 && PSW <= 271) {
// Screen 37's three choices place GP at x 0 and commit.
if (PSW == 269  ){ GP.transform.position = new Vector3( 0, 20,-150);}
if (PSW == 270  ){ GP.transform.position = new Vector3( 0, -60,-150);}
if (PSW == 271  ){ GP.transform.position = new Vector3( 0,-140,-150);}
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//M-----BEqu7
if (PSW >= 272 && PSW <= 280) {
short yb3 = 0;
// A cell commits only when its Szi text colour is not KDB.Iro[4]. Otherwise Cursor150 is rewritten
// with PosN, its current position, so it stays put.
if (PSW == 272 && GameObject.Find("Szi01").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3(-150,180,-120); yb3 = 1; }
if (PSW == 273 && GameObject.Find("Szi02").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3( 0  ,180,-120); yb3 = 1; }
if (PSW == 274 && GameObject.Find("Szi03").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3(150 ,180,-120); yb3 = 1; }
if (PSW == 275 && GameObject.Find("Szi04").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3(-150,100,-120); yb3 = 1; }
if (PSW == 276 && GameObject.Find("Szi05").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3( 0  ,100,-120); yb3 = 1; }
if (PSW == 277 && GameObject.Find("Szi06").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3(150 ,100,-120); yb3 = 1; }
if (PSW == 278 && GameObject.Find("Szi07").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3(-150, 20,-120); yb3 = 1; }
if (PSW == 279 && GameObject.Find("Szi08").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3( 0  , 20,-120); yb3 = 1; }
if (PSW == 280 && GameObject.Find("Szi09").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3(150 , 20,-120); yb3 = 1; }
GameObject.Find("Cursor150").transform.position = PosN;
GameObject.Find("SEPlayer").SendMessage("SE01Play");
	     if (yb3 == 1) { EnterSW = PSW; }	}

//B-----BSell2
if (PSW >= 281 && PSW <= 285) {
// ybT selects the row for screen 39.
short ybT = (short)(PSW - 281);
string[] yby = {"I011a","I021a","I031a","I041a","I051a"};
string       ybW =   GameObject.Find(yby[ybT]).GetComponent<GUIText>().text;
short        ybU = 0;
// On this screen the colour test does not refuse anything: classes 0 and 1 both take the cursor
// and commit, and only an empty row is ignored.
if (GameObject.Find(yby[ybT]).GetComponent<GUIText>().material.color == KDB.Iro[1] ) { ybU = 1; }
if (ybW == null || ybW == string.Empty ) { ybU = 2; }
GameObject.Find("Cursor190").transform.position = new Vector3(190,-267, 100);
if (PSW == 281 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,162,-130); }
if (PSW == 282 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,82 ,-130); }
if (PSW == 283 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,2  ,-130); }
if (PSW == 284 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,-78,-130); }
if (PSW == 285 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,-158,-130); }
GameObject.Find("SEPlayer").SendMessage("SE01Play");
if (ybU <= 1) { EnterSW = PSW; }
		}
//E-----BBuySell
if (PSW >= 286 && PSW <= 288) {
 	// Bottom buttons for screen 39 save yListCrs and show Cursor190.
 	yListCrs = GameObject.Find("Cursor580").transform.position;
	GameObject.Find("Cursor580").transform.position = new Vector3(-7,-267, 100);
if (PSW == 286) { GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130);}
if (PSW == 287) { GameObject.Find("Cursor190").transform.position = new Vector3(0,-267,-130);}
if (PSW == 288) { GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);}
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//M-----BEqu7
if (PSW >= 289 && PSW <= 297) {
short yb3 = 0;
// Screen 40 uses the same Szi colour rule as screen 38.
if (PSW == 289 && GameObject.Find("Szi01").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3(-150,180,-120); yb3 = 1; }
if (PSW == 290 && GameObject.Find("Szi02").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3( 0  ,180,-120); yb3 = 1; }
if (PSW == 291 && GameObject.Find("Szi03").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3(150 ,180,-120); yb3 = 1; }
if (PSW == 292 && GameObject.Find("Szi04").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3(-150,100,-120); yb3 = 1; }
if (PSW == 293 && GameObject.Find("Szi05").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3( 0  ,100,-120); yb3 = 1; }
if (PSW == 294 && GameObject.Find("Szi06").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3(150 ,100,-120); yb3 = 1; }
if (PSW == 295 && GameObject.Find("Szi07").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3(-150, 20,-120); yb3 = 1; }
if (PSW == 296 && GameObject.Find("Szi08").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3( 0  , 20,-120); yb3 = 1; }
if (PSW == 297 && GameObject.Find("Szi09").GetComponent<GUIText>().material.color
    != KDB.Iro[4] )
     { PosN = new Vector3(150 , 20,-120); yb3 = 1; }
GameObject.Find("Cursor150").transform.position = PosN;
GameObject.Find("SEPlayer").SendMessage("SE01Play");
	     if (yb3 == 1) { EnterSW = PSW; }	}

//B-----BSell3
if (PSW >= 298 && PSW <= 302) {
// ybT selects the row for screen 41.
short ybT = (short)(PSW - 298);
string[] yby = {"I011a","I021a","I031a","I041a","I051a"};
string       ybW =   GameObject.Find(yby[ybT]).GetComponent<GUIText>().text;
short        ybU = 0;
// As on screen 39, an Iro[1] row still commits; only an empty row is ignored.
if (GameObject.Find(yby[ybT]).GetComponent<GUIText>().material.color == KDB.Iro[1] ) { ybU = 1; }
if (ybW == null || ybW == string.Empty ) { ybU = 2; }
GameObject.Find("Cursor190").transform.position = new Vector3(190,-267, 100);
if (PSW == 298 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,162,-130); }
if (PSW == 299 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,82 ,-130); }
if (PSW == 300 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,2  ,-130); }
if (PSW == 301 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,-78,-130); }
if (PSW == 302 && ybU <= 1) { GameObject.Find("Cursor580").transform.position = new Vector3 (-7,-158,-130); }
GameObject.Find("SEPlayer").SendMessage("SE01Play");
if (ybU <= 1) { EnterSW = PSW; }
		}
//E-----BBuySell
if (PSW >= 303 && PSW <= 305) {
 	// Bottom buttons for screen 41 save yListCrs and show Cursor190.
 	yListCrs = GameObject.Find("Cursor580").transform.position;
	GameObject.Find("Cursor580").transform.position = new Vector3(-7,-267, 100);
if (PSW == 303) { GameObject.Find("Cursor190").transform.position = new Vector3(-190,-267,-130);}
if (PSW == 304) { GameObject.Find("Cursor190").transform.position = new Vector3(0,-267,-130);}
if (PSW == 305) { GameObject.Find("Cursor190").transform.position = new Vector3(190,-267,-130);}
GameObject.Find("SEPlayer").SendMessage("SE01Play");
EnterSW = PSW; }

//E-----BQuitError
if (PSW == 991 || PSW == 996 || PSW == 997 || PSW == 999) {
	 // Closing step. 991 requests background mode 1, and 999, an acknowledged error, just commits.
	 if (PSW == 991 ) { HaikeiDisplay((short)1); }
	 // 996 and 997 come only from screen 995, where GP is ErrCursor, so these lines put that
	 // cursor on the chosen answer before committing.
	 if (PSW == 996 ) { GP.transform.position = new Vector3 (-120,-25,110); }
	 if (PSW == 997 ) { GP.transform.position = new Vector3 (120,-25,110); }
	GameObject.Find("SEPlayer").SendMessage("SE01Play");
	EnterSW = PSW; }
}}
